using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.Utils;
using Microsoft.Win32;

namespace Velledex.Common.SvcLogic
{
    /// <summary>
    /// Adapts one Smv3051HartDeviceLogic instance to IDeviceService. Most members forward directly
    /// to it. Some add logging around the call, and a few add conversions: port names, master
    /// levels, snap-on loading and fluid temperature corrections. The instance is created once in
    /// the constructor and is never replaced.
    /// </summary>
    class DeviceHart3051Smv : IDeviceService
    {


        /// <summary>
        /// All state, such as the connection, settings and cached device data, lives in this one
        /// instance. It is shared with any caller that holds DeviceLogic.
        /// </summary>
        readonly Smv3051HartDeviceLogic device3051Smv;
        public DeviceHart3051Smv()
        {
            device3051Smv = new Smv3051HartDeviceLogic();
        }

        /// <summary>
        /// Removes from ports the first entry equal to the string in the registry value
        /// regParameter under registryKey. The array is replaced through ref, so callers must use
        /// the updated reference afterwards. Only the first equal entry is removed, and the
        /// comparison is ordinal and case-sensitive. For example, with ports {"COM1","COM3","COM4"}
        /// and a registry value of "COM3", the result is {"COM1","COM4"}.
        /// </summary>
        private void DeletePort(string registryKey, string regParameter, ref string[] ports)
        {
            object comm = null;
            // Registry access errors are swallowed on purpose. The port list is a convenience, and
            // failing to read a key must not stop port enumeration. When this happens comm stays
            // null and ports is returned unchanged.
            try
            {
                comm = Registry.GetValue(registryKey, regParameter, null);
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.IO.IOException)
            {
            }
            catch (ArgumentException)
            {
            }
            // A missing key or value also yields null, so no port is removed in that case either.
            if (comm != null)
            {
                String s_comm = comm.ToString();
                int i;
                // After this loop, i is the index of the match. If nothing matched, i equals
                // ports.Length.
                for (i = 0; i < ports.Length; i++)
                {
                    if (ports[i].Equals(s_comm))
                        break;
                }
                // idel records whether a match was found before i is advanced. With no match it is
                // -1. The shift loop below then starts at ports.Length + 1 and never runs, and the
                // resize is skipped.
                int idel = i == ports.Length ? -1 : i;
                ++i;
                // Shifts every element after the match one place left, overwriting the match. The
                // last slot then holds a duplicate of the previous last element, which the resize
                // drops. For example, for {"A","B","C"} with a match at 1, the shift gives
                // {"A","C","C"} and the resize gives {"A","C"}.
                while (i < ports.Length)
                {
                    ports[i - 1] = ports[i];
                    ++i;
                }
                // The resize must come after the shift, or the element following the match would
                // be lost instead of the match.
                if (idel >= 0)
                    Array.Resize<string>(ref ports, ports.Length - 1);
            }
        }


        /// <summary>
        /// Sets the flow output parameter.
        /// </summary>
        /// <param name="flowOutput">The flow output parameter.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetFlowOutputParameter(FlowOutput flowOutput)
        {
           device3051Smv.SetFlowOutputParameter(flowOutput);
        }


        /// <summary>
        /// Sets the fixed current level.
        /// </summary>
        /// <param name="currentValue">The fixed current level.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred writing or reading to the device.</exception>
        /// <remarks>0xFFFFFFFF is a valid current value, and is used to set the output mode back to analog mode.</remarks>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetFixedCurrentLevel(float currentValue)
        {
          device3051Smv.SetFixedCurrentLevel(currentValue);
        }


        /// <summary>
        /// Sets the flow rate custom units.
        /// </summary>
        /// <param name="unit">The flow rate custom units.</param>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetFlowRateCustomUnits(CustomUnitDto unit)
        {
            device3051Smv.SetFlowRateCustomUnits(unit);
        }


        /// <summary>
        /// Gets the custom units.
        /// </summary>
        /// <param name="deviceVariable">The device variable.</param>
        /// <returns>A CustomUnitDto.</returns>
        public CustomUnitDto GetCustomUnits(DeviceVariableCode deviceVariable)
        {
           return device3051Smv.GetCustomUnits(deviceVariable);
        }

        /// <summary>
        /// Trims the loop current dac zero.
        /// </summary>
        /// <param name="currentValue"> The current value in milliamps.</param>
        /// <exception cref="CommunicationException">An error occurred writing to the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void TrimLoopCurrentDacZero(float currentValue)
        {
          device3051Smv.TrimLoopCurrentDacZero(currentValue);
        }


        /// <summary>
        /// Trims the loop current dac.
        /// </summary>
        /// <param name="currentValue">The current value in milliamps.</param>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void TrimLoopCurrentDacGain(float currentValue)
        {
           device3051Smv.TrimLoopCurrentDacGain(currentValue);
        }


        /// <summary>
        /// Sets the flow total custom units.
        /// </summary>
        /// <param name="unit">The flow total custom units.</param>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetFlowTotalCustomUnits(CustomUnitDto unit)
        {
            device3051Smv.SetFlowTotalCustomUnits(unit);
        }

        /// <summary>
        /// Sets the energy rate custom units.
        /// </summary>
        /// <param name="unit">The energy rate custom units.</param>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetEnergyRateCustomUnits(CustomUnitDto unit)
        {
            device3051Smv.SetEnergyRateCustomUnits(unit);
        }
        
        /// <summary>
        /// Periodically reads device variables, totalizer information and flow-configuration info.
        /// </summary>
        /// <returns>
        /// IntermediateValues.
        /// </returns>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public IntermediateValues GetFlowIntermediateValues()
        {
            return device3051Smv.GetFlowIntermediateValues();
        }


        /// <summary>
        /// Gets the model number string.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>Model number portion.</returns>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public string GetModelNumberString(ModelStringSelect index)
        {
           return device3051Smv.GetModelNumberString(index);
        }


        /// <summary>
        /// Sets the model number string.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="model">The model.</param>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public DeviceReturnCodes SetModelNumberString(ModelStringSelect index, string model)
        {
            return device3051Smv.SetModelNumberString(index, model);
        }




        /// <summary>
        /// Gets the totalizer information.
        /// </summary>
        /// <value>The totalizer information.</value>
        /// <exception cref="CommunicationException">An error has occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public TotalizerInformationDto TotalizerInformation
        {
            get { return device3051Smv.TotalizerInformation; }
        }



        /// <summary>
        /// Sets the totalizer parameter.
        /// </summary>
        /// <param name="totalizerParameter">The new totalizer parameter.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error has occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetTotalizerParameter(FlowSelect totalizerParameter)
        {
          device3051Smv.SetTotalizerParameter(totalizerParameter);
        }

        /// <summary>
        /// Sets the totalizer maximum.
        /// </summary>
        /// <param name="value">A value.</param>
        /// <param name="units">The units.</param>
        /// <exception cref="ValueException">If the limit value does not exist in the enum.</exception>
        /// <exception cref="CommunicationException">An error has occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public DeviceReturnCodes SetTotalizerMaximum(float value, UnitsCode units)
        {
            return device3051Smv.SetTotalizerMaximum(value, units);
        }

        /// <summary>
        /// Sets the process temperature sensor limits.
        /// </summary>
        /// <param name="units">The temperature units.</param>
        /// <param name="lowerLimit">The lower limit.</param>
        /// <param name="upperLimit">The upper limit.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred writing to the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetProcessTemperatureSensorLimits(TemperatureUnit units, float lowerLimit, float upperLimit)
        {
          device3051Smv.SetProcessTemperatureSensorLimits(units, lowerLimit, upperLimit);
        }

        /// <summary>
        /// Sets the burst mode command number.
        /// </summary>
        /// <param name="commandNumber">The burst mode command number.</param>
        /// <exception cref="CommunicationException">An error occurred setting the burst mode command.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetBurstModeCommandNumber(BurstCommandNumber commandNumber)
        {
          device3051Smv.SetBurstModeCommandNumber(commandNumber);
        }

        /// <summary>
        /// Sets the burst device variables.
        /// </summary>
        /// <param name="variables">The burst device variables.</param>
        /// <exception cref="CommunicationException">An error occurred setting the burst mode parameters.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetBurstDeviceVariables(DeviceVariableCode[] variables)
        {
          device3051Smv.SetBurstDeviceVariables(variables);
        }

        public void SetStaticDataSet1(FlangeTypeCode flangeType, FlangeMaterialCode flangeMaterial, ORingMaterialCode oRingMaterial)
        {
           device3051Smv.SetStaticDataSet1(flangeType, flangeMaterial, oRingMaterial);
        }

        public void SetStaticDataSet2(DrainVentMaterialCode drainVentMaterial, RemSealTypeCode remoteSealType, RemSealFillFluidCode remoteSealFillFluid, RemSealIsoMatCode remoteSealIsolatorMaterial, short numberRemoteSeal)
        {
           device3051Smv.SetStaticDataSet2(drainVentMaterial, remoteSealType, remoteSealFillFluid, remoteSealIsolatorMaterial, numberRemoteSeal);
        }

        /// <summary>
        /// Sets the calibration type code.
        /// </summary>
        /// <param name="codeSelect">The code select.</param>
        /// <param name="code">The code.</param>
        public void SetCalibrationTypeCode(CalibrationTypeCodeSelect codeSelect, PressCalibrationTypeCode code)
        {
           device3051Smv.SetCalibrationTypeCode(codeSelect, code);
        }

        /// <summary>
        /// Sets the low flow cut off point.
        /// </summary>
        /// <param name="units">The pressure units.</param>
        /// <param name="cutOffPoint">The low flow cut off point.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        public void SetLowFlowCutOffPoint(PressureUnit units, float cutOffPoint)
        {
           device3051Smv.SetLowFlowCutOffPoint(units, cutOffPoint);
        }

        /// <summary>
        /// Clears the warnings.
        /// </summary>
        public void ClearWarnings()
        {
          device3051Smv.ClearWarnings();
        }

        /// <summary>
        /// Disposes the device logic.
        /// </summary>
        public void DisposeDeviceLogic()
        {
            // Disposes the shared device logic. The field is not cleared, so members called
            // afterwards still reach the disposed instance.
            device3051Smv.Dispose();
        }

        /// <summary>
        /// Sets the device variable.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="code">The code.</param>
        /// <param name="unit">The unit.</param>
        /// <param name="value">The value.</param>
        /// <param name="status">The status.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetDeviceVariable(DeviceVariableCode variable, DeviceVariableCommandCode code, UnitsCode unit, float value, DeviceVariableStatus status)
        {
          device3051Smv.SetDeviceVariable(variable, code, unit, value, status);
        }

        /// <summary>
        /// Gets the primary variable information.
        /// </summary>
        /// <returns>The primary variable information.</returns>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public VariableInformation GetPrimaryVariableInformation()
        {
            return device3051Smv.GetPrimaryVariableInformation();
        }


        /// <summary>
        /// Gets the device variable information.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <returns>The device variable information.</returns>
        /// <exception cref="ValueException">Thrown when variable does not exist in enum.</exception>
        /// <exception cref="CommunicationException">Thrown when an error has occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">Thrown with an unexpected problem.</exception>
        public VariableInformation GetDeviceVariableInformation(DeviceVariableCode variable)
        {
            return device3051Smv.GetDeviceVariableInformation(variable);
        } 


        /// <summary>
        /// Gets the device variable trim points.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <returns>The trim points.</returns>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public TrimPoints GetDeviceVariableTrimPoints(DeviceVariableCode variable)
        {
            return device3051Smv.GetDeviceVariableTrimPoints(variable);
        }


        /// <summary>
        /// Sets the device variable trim point.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="point">The point.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void SetDeviceVariableTrimPoint(DeviceVariableCode variable, VariableTrim point)
        {
            device3051Smv.SetDeviceVariableTrimPoint(variable, point);
        }


        /// <summary>
        /// Reads the runtime flow configuration block.
        /// </summary>
        /// <param name="blockId">The block id.</param>
        /// <returns>A flow-runtime config block.</returns>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public FlowRuntimeBlock ReadRuntimeFlowConfigurationBlock(short blockId)

        {
            return device3051Smv.ReadRuntimeFlowConfigurationBlock(blockId);
        }

        /// <summary>
        /// Sets the device variable units.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <param name="units">The units.</param>
        /// <returns>
        /// Transmitter return codes.
        /// </returns>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public DeviceReturnCodes SetDeviceVariableUnits(DeviceVariableCode variable, UnitsCode units)
        {
            return device3051Smv.SetDeviceVariableUnits(variable, units);
        }

        /// <summary>
        /// Gets the device variables with status.
        /// </summary>
        /// <param name="variableCodes">The variable codes.</param>
        /// <param name="units">The units.</param>
        /// <param name="deviceVariables">The device variables.</param>
        /// <param name="variableStatus">The variable status.</param>
        /// <returns>Transmitter return codes.</returns>
        /// <exception cref="ValueException">Thrown when the device returns an invalid status.
        /// This will occur if the device is not responding, or has some other communication problem.</exception>
        /// <exception cref="CommunicationException">Thrown when the the request to the device has an unexpected response.</exception>
        /// <exception cref="ApplicationException">Thrown when something bad happens.</exception>
        public DeviceReturnCodes GetDeviceVariablesWithStatus(
  DeviceVariableCode[] variableCodes, UnitsCode[] units, float[] deviceVariables, DeviceVariableStatus[] variableStatus)
        {
            return device3051Smv.GetDeviceVariablesWithStatus(variableCodes, units, deviceVariables, variableStatus);
        }


        /// <summary>
        /// Gets the device variables.
        /// </summary>
        /// <param name="variableCodes">The variable codes.</param>
        /// <param name="units">The units.</param>
        /// <param name="deviceVariables">The device variables.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public DeviceReturnCodes GetDeviceVariables(DeviceVariableCode[] variableCodes, UnitsCode[] units, float[] deviceVariables)
        {
            return device3051Smv.GetDeviceVariables(variableCodes, units, deviceVariables);
        }

        /// <summary>
        /// Refreshes the device configuration.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="fluid">The fluid.</param>
        /// <returns>Transmitter return codes.</returns>
        public DeviceReturnCodes RefreshDeviceConfiguration(Device3051SMV device, Fluid fluid)
        {
            // fluid must not be null. Its reference density is taken from it before the device
            // logic is called, and the fluid itself is passed along as well.
            return device3051Smv.RefreshDeviceConfiguration(device, fluid.GetSystemReferenceDensity(), fluid);
        }

        public DeviceReturnCodes UpdateEnergy(Device3051SMV device)
        {
            return device3051Smv.UpdateEnergy(device);
        }

        /// <summary>
        /// Cancels the asynchronous.
        /// </summary>
        public void CancelAsync()
        {
          device3051Smv.CancelAsync();
        }

        #region IDeviceService Members
        
        /// <summary>
        /// Gets the port number.
        /// </summary>
        /// <value>The port number.</value>
        public int PortNumber
        {
            get { return device3051Smv.PortNumber; }
        }

        /// <summary>
        /// Gets a value indicating whether [primary master].
        /// </summary>
        /// <value><c>true</c> if [primary master]; otherwise, <c>false</c>.</value>
        public bool PrimaryMaster
        {
            get
            {
                return device3051Smv.PrimaryMaster;
            }
            set { device3051Smv.PrimaryMaster = value; }
        }

        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        /// <value>The type of the device.</value>
        public DeviceTypeCode DeviceType
        {
            get { return device3051Smv.DeviceType; }
        }

        /// <summary>
        /// Gets the device connection status.
        /// </summary>
        /// <value>The device connection status.</value>
        public ConnectionStatus Connection
        {
            get { return device3051Smv.Connection; }
        }

        /// <summary>
        /// Gets or sets the 32-character field that is physically written to the transmitter.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get
            {
                return device3051Smv.Message;
            }
            set
            {
                device3051Smv.Message = value;
            }
        }

        /// <summary>
        /// Gets or sets the variable assignments.
        /// </summary>
        /// <value>The variable assignments.</value>
        public VariableAssignmentsCollection VariableAssignments
        {
            get
            {
                return device3051Smv.VariableAssignments;
            }
            set
            {
               device3051Smv.VariableAssignments = value;
            }
        }

        /// <summary>
        /// Gets or sets the primary variable ranges.
        /// </summary>
        /// <value>The primary variable ranges.</value>
        public RangeValues PrimaryVariableRanges
        {
            get
            {
                return device3051Smv.PrimaryVariableRanges;
            }
            set
            {
                device3051Smv.PrimaryVariableRanges = value;
            }
        }

        /// <summary>
        /// Gets the state of the write protect.
        /// </summary>
        /// <value>The state of the write protect.</value>
        public SwitchState WriteProtect
        {
            get { return device3051Smv.WriteProtect; }
        }

        /// <summary>
        /// Gets the analog alarm direction.
        /// </summary>
        /// <value>The analog alarm direction.</value>
        public AlarmDirectionCode AnalogAlarmDirection
        {
            get { return device3051Smv.AnalogAlarmDirection; }
        }

        /// <summary>
        /// Gets the flow output configuration.
        /// </summary>
        /// <value>The flow output configuration.</value>
        public FlowOutputConfigurationDto FlowOutputConfiguration
        {
            get { return device3051Smv.FlowOutputConfiguration; }
        }

        /// <summary>
        /// Gets or sets the differential pressure damping value.
        /// </summary>
        /// <value>The differential pressure damping value.</value>
        /// <exception cref="ValueException">If the value exceeds the range of 0.0 - 32.0 seconds.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the transmitter.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public float DifferentialPressureDampingValue
        {
            get
            {
                return device3051Smv.DifferentialPressureDampingValue;
            }
            set
            {
                device3051Smv.DifferentialPressureDampingValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the static pressure damping value.
        /// </summary>
        /// <value>The static pressure damping value.</value>
        /// <exception cref="ValueException">If the value exceeds the range of 0.0 - 32.0 seconds.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the transmitter.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public float StaticPressureDampingValue
        {
            get
            {
                return device3051Smv.StaticPressureDampingValue;
            }
            set
            {
                device3051Smv.StaticPressureDampingValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the temperature damping value.
        /// </summary>
        /// <value>The temperature damping value.</value>
        /// <exception cref="ValueException">If the value exceeds the range of 0.0 - 32.0 seconds.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the transmitter.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public float TemperatureDampingValue
        {
            get
            {
                return device3051Smv.TemperatureDampingValue;
            }
            set
            {
                device3051Smv.TemperatureDampingValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the flow damping value.
        /// </summary>
        /// <value>The flow damping value.</value>
        /// <exception cref="ValueException">If the value exceeds the range of 0.0 - 32.0 seconds.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the transmitter.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public float FlowDampingValue
        {
            get
            {
                return device3051Smv.FlowDampingValue;
            }
            set
            {
                device3051Smv.FlowDampingValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the energy rate damping value.
        /// </summary>
        /// <value>The energy rate damping value.</value>
        /// <exception cref="ValueException">If the value exceeds the range of 0.0 - 32.0 seconds.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the transmitter.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public float EnergyRateDampingValue
        {
            get
            {
                return device3051Smv.EnergyRateDampingValue;
            }
            set
            {
                device3051Smv.EnergyRateDampingValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the lcd assignments.
        /// </summary>
        /// <value>The lcd assignments.</value>
        public UserSelectableScreens LcdAssignments
        {
            get
            {
                return device3051Smv.LcdAssignments;
            }
            set
            {
                device3051Smv.LcdAssignments = value;
            }
        }

        /// <summary>
        /// Gets the universal revision.
        /// </summary>
        /// <value>The universal revision.</value>
        public int UniversalRevision
        {
            get { return device3051Smv.UniversalRevision; }
        }

        /// <summary>
        /// Gets the device revision.
        /// </summary>
        /// <value>The device revision.</value>
        public int DeviceRevision
        {
            get
            {
                return device3051Smv.DeviceRevision;
            }
        }

        /// <summary>
        /// Gets the software revision.
        /// </summary>
        /// <value>The software revision.</value>
        public int SoftwareRevision
        {
            get
            {
                return device3051Smv.SoftwareRevision;
            }
        }

        /// <summary>
        /// Gets the hardware revision.
        /// </summary>
        /// <value>The hardware revision.</value>
        public int HardwareRevision
        {
            get
            {
                return device3051Smv.HardwareRevision;
            }
        }

        /// <summary>
        /// Gets the manufacturers code.
        /// </summary>
        /// <value>The manufacturers code.</value>
        public int ManufacturersCode
        {
            get { return device3051Smv.ManufacturersCode; }
        }

        /// <summary>
        /// Gets the device number.
        /// </summary>
        /// <value>The device number.</value>
        public int DeviceNumber
        {
            get { return device3051Smv.DeviceNumber; }
        }

        /// <summary>
        /// Gets or sets the assembly number.
        /// </summary>
        /// <value>The assembly number.</value>
        /// <exception cref="ValueException">If the value exceeds the range of 0 - 999999.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the transmitter.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public int AssemblyNumber
        {
            get
            {
                return device3051Smv.AssemblyNumber;
            }
            set
            {
                device3051Smv.AssemblyNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets the alarm saturation levels.
        /// </summary>
        /// <value>The alarm saturation levels.</value>
        /// <exception cref="ValueException">If the value is not in the inclusive range[CodeSaturated .. 100.0f], but any positive value is accepted.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the transmitter.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public AlarmSaturationLevelsDto AlarmSaturationLevels
        {
            get
            {
                return device3051Smv.AlarmSaturationLevels;
            }
            set
            {
                device3051Smv.AlarmSaturationLevels = value;
            }
        }

        /// <summary>
        /// Gets or sets the device settings.
        /// </summary>
        /// <value>The device settings.</value>
        public DeviceSettings CommunicationSettings
        {
            get { return device3051Smv.CommunicationSettings; }
            set
            {
                device3051Smv.CommunicationSettings = value;
            }
        }


        /// <summary>
        /// Gets or sets the burst mode.
        /// </summary>
        /// <value>The burst mode.</value>
        public bool BurstMode
        {
            get
            {
                return device3051Smv.BurstMode;
            }
            set
            {
                device3051Smv.BurstMode = value;
            }
        }


        /// <summary>
        /// Gets or sets the burst mode configuration.
        /// </summary>
        /// <value>The burst mode configuration.</value>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public BurstConfiguration BurstModeConfiguration
        {
            get
            {
                return device3051Smv.BurstModeConfiguration;
            }
            set
            {
                device3051Smv.BurstModeConfiguration = value;
            }
        }


        /// <summary>
        /// Gets or sets the static data.
        /// </summary>
        /// <value>The static data.</value>
        public DeviceStaticData StaticData
        {
            get
            {
                return device3051Smv.StaticData;
            }
            set
            {
                device3051Smv.StaticData = value;
            }
        }

        /// <summary>
        /// Gets or sets the atmospheric pressure.
        /// </summary>
        /// <value>The atmospheric pressure.</value>
        /// <exception cref="ValueException">If Unit is not in the inclusive range[UnitsCode.Empty.. UnitsCode.Kilopascals].</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the transmitter.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public DeviceVariableDto AtmosphericPressure
        {
            get
            {
                return device3051Smv.AtmosphericPressure;
            }
            set
            {
                device3051Smv.AtmosphericPressure = value;
            }
        }


        /// <summary>
        /// Gets the flow configuration information.
        /// </summary>
        /// <value>The flow runtime configuration.</value>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public FlowConfigurationInformationDto FlowConfigurationInformation
        {
            get
            {
                return device3051Smv.FlowConfigurationInformation;
            }
        }


        /// <summary>
        /// Gets or sets the flow configuration information.
        /// </summary>
        /// <value>The flow configuration information.</value>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public FlowConfigData FlowConfigurationData
        {
            get
            {
                return device3051Smv.FlowConfigurationData;
            }
            set
            {
                device3051Smv.FlowConfigurationData = value;
            }
        }


        /// <summary>
        /// Gets the primary element string.
        /// </summary>
        /// <value>The primary element string.</value>
        public string PrimaryElementString
        {
            get { return device3051Smv.PrimaryElementString; }
        }
        

        /// <summary>
        /// Gets or sets the primary variable units.
        /// </summary>
        /// <value>The primary variable units.</value>
        /// <exception cref="ValueException">If Unit is not in the inclusive range[UnitsCode.InchesMercuryAt32F .. UnitsCode.InchesOfWaterAt39_2F].</exception>
        public UnitsCode PrimaryVariableUnits
        {
            get
            {
                return device3051Smv.PrimaryVariableUnits;
            }
            set
            {
                device3051Smv.PrimaryVariableUnits = value;
            }
        }

        /// <summary>
        /// Gets the device status.
        /// </summary>
        /// <value>The device status.</value>
        public StatusCodes DeviceStatus
        {
            get { return device3051Smv.DeviceStatus; }
        }

        /// <summary>
        /// Gets the configuration change counter. This number is incremented every time a command changes anything in the transmitter.
        /// </summary>
        /// <value>The configuration change counter.</value>
        public int ConfigurationChangeCounter
        {
            get { return device3051Smv.ConfigurationChangeCounter; }
        }

        /// <summary>
        /// Connects the specified status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="serverName">Name of the server.</param>
        public void Connect(ConnectionStatus status, string connectionString, string serverName)
        {
            device3051Smv.Connect(status, connectionString, serverName);
        }


        /// <summary>
        /// Gets or sets the globally unique
        /// 32-character ASCII tag that the device may be tagged with.
        /// </summary>
        /// <value>The long tag.</value>
        /// <exception cref="ValueException">thrown when value length is higher than 32.</exception>
        /// <exception cref="CommunicationException">An error occurred reading / writing from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public string LongTag
        {
            get
            {
                return device3051Smv.LongTag;
            }
            set
            {
                device3051Smv.LongTag = value;
            }
        }


        /// <summary>
        /// Gets the loop current and percent of range.
        /// </summary>
        /// <returns>The loop current and the percent of range.</returns>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public float[] GetLoopCurrentAndPercentOfRange()
        {
            return device3051Smv.GetLoopCurrentAndPercentOfRange();
        }


        /// <summary>
        /// Gets the additional transmitter status.
        /// </summary>
        /// <returns>The additional transmitter status.</returns>
        /// <exception cref="CommunicationException">An error occurred reading from the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public AdditionalStatus GetAdditionalTransmitterStatus()
        {
            return device3051Smv.GetAdditionalTransmitterStatus();
        }


        /// <summary>
        /// Resets the configuration changed flag.
        /// </summary>
        public void ResetConfigurationChangedFlag()
        {
            device3051Smv.ResetConfigurationChangedFlag();
        }

        /// <summary>
        /// Performs the transmitters analog output factory trim recall.
        /// </summary>
        /// <exception cref="CommunicationException">An error occurred writing to the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void PerformAnalogOutputFactoryTrimRecall()
        {
            device3051Smv.PerformAnalogOutputFactoryTrimRecall();
        }


        /// <summary>
        /// Recalls the default callendar van dusen constants.
        /// </summary>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void RecallDefaultCallendarVanDusenConstants()
        {
            device3051Smv.RecallDefaultCallendarVanDusenConstants();
        }


        /// <summary>
        /// Resets the device information.
        /// </summary>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void ResetDeviceInformation()
        {
            device3051Smv.ResetDeviceInformation();
        }

        /// <summary>
        /// Resets the device variable trim.
        /// </summary>
        /// <param name="variable">The variable.</param>
        /// <exception cref="CommunicationException">Unexpected response code received.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        public void ResetDeviceVariableTrim(DeviceVariableCode variable)
        {
            device3051Smv.ResetDeviceVariableTrim(variable);
        }

        /// <summary>
        /// Controls the totalizer.
        /// </summary>
        /// <param name="totalizerControl">The totalizer control.</param>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public void ControlTotalizer(TotalFlowControl totalizerControl)
        {
            device3051Smv.ControlTotalizer(totalizerControl);
        }

        /// <summary>
        /// Occurs when a read error happens.
        /// </summary>
        public event EventHandler<ReadEventArgs> ReadError
        {
            // Handlers are attached directly to the wrapped device logic, so events are raised by
            // that object. Removal must pass the same delegate instance that was added.
            add { device3051Smv.ReadError += value; }
            remove { device3051Smv.ReadError -= value; }
        }

        /// <summary>
        /// Occurs when a write error happens.
        /// </summary>
        public event EventHandler<ReadEventArgs> WriteError
        {
            add { device3051Smv.WriteError += value; }
            remove { device3051Smv.WriteError -= value; }
        }

        /// <summary>
        /// Occurs when [totalizer reset].
        /// </summary>
        public event EventHandler<CancelEventArgs> TotalizerReset
        {
            add { device3051Smv.TotalizerReset += value; }
            remove { device3051Smv.TotalizerReset -= value; }
        }

        /// <summary>
        /// Gets or sets the progress percent.
        /// </summary>
        /// <value>The progress percent.</value>
        public int ProgressPercent
        {
            get
            {
                return device3051Smv.ProgressPercent;
            }
            set
            {
                device3051Smv.ProgressPercent = value;
            }
        }

        /// <summary>
        /// Gets or sets the fixed process temperature mode.
        /// </summary>
        /// <value>The fixed process temperature mode.</value>
        public TemperatureInformationDto FixedProcessTemperatureMode
        {
            // Only CommunicationException is logged here before being rethrown. Other exception
            // types pass through without a log entry.
            get
            {
                try
                {
                    Logger.WriteInfo("FixedProcessTemperatureMode", "Start read");
                    var temp = device3051Smv.FixedProcessTemperatureMode;
                    Logger.WriteInfo("FixedProcessTemperatureMode", "Completed");
                    return temp;
                }
                catch (CommunicationException ex)
                {
                    Logger.WriteError("FixedProcessTemperatureMode", ex.Message, ex);
                    throw;
                }
            }
            set
            {
                try
                {
                    // The "Start write" entry is written before the device call. A write that
                    // fails therefore leaves a start entry followed by an error entry, and no
                    // "Completed" entry.
                    Logger.WriteInfo("FixedProcessTemperatureMode", "Start write");
                    device3051Smv.FixedProcessTemperatureMode = value;
                    Logger.WriteInfo("FixedProcessTemperatureMode", "Completed");
                }
                catch (CommunicationException ex)
                {
                    Logger.WriteError("FixedProcessTemperatureMode", ex.Message, ex);
                    throw;
                }
            }
        }


        /// <summary>
        /// Gets or sets the common hart information.
        /// </summary>
        /// <value>The common hart information.</value>
        public HartInformationDto CommonHartInformation
        {
            get { return device3051Smv.CommonHartInformation; }
            set { device3051Smv.CommonHartInformation = value; }
        }

        /// <summary>
        /// Gets the errors.
        /// </summary>
        /// <value>The errors.</value>
        public ErrorCollection Errors
        {
            get
            {
                return device3051Smv.Errors;
            }
        }


        /// <summary>
        /// Gets or sets the callendar van dusen constants.
        /// </summary>
        /// <value>The callendar van dusen constants.</value>
        /// <exception cref="ValueException">When value does not exist in enum.</exception>
        /// <exception cref="CommunicationException">An error occurred communicating with the device.</exception>
        /// <exception cref="ApplicationException">When something bad has happened.</exception>
        public VanDusenConstantsDto CallendarVanDusenConstants
        {
            get
            {
                return device3051Smv.CallendarVanDusenConstants;
            }
            set
            {
                device3051Smv.CallendarVanDusenConstants = value;
            }
        }

        /// <summary>
        /// Gets the device_ea_version.
        /// </summary>
        /// <value>The device_ea_version.</value>
        public string DeviceEaVersion
        {
            get { return device3051Smv.DeviceEaVersion; }
        }

        /// <summary>
        /// Gets the flow_repository_version.
        /// </summary>
        /// <value>The flow_repository_version.</value>
        public string FlowRepositoryVersion
        {
            get { return device3051Smv.FlowRepositoryVersion; }
        }

        /// <summary>
        /// Break..
        /// </summary>
        public void Break()
        {
            // Does the same as CancelAsync. Both forward to the device logic's cancellation.
            device3051Smv.CancelAsync();
        }

        /// <summary>
        /// Connect to device.
        /// </summary>
        /// <param name="address">Device address.</param>
        /// <returns> >= 0 - Connected, -1 - not connected</returns>
        public int Connect(int address)
        {
            // status is a local value passed by value, so the call below cannot change it. On
            // success this method therefore always returns the integer value of
            // ConnectionStatus.PollingAddress.
            ConnectionStatus status = ConnectionStatus.PollingAddress;
            // The cast keeps only the low 8 bits of address, so the caller must pass 0..255. For
            // example, 300 becomes 44 and -1 becomes 255. The polling address is written into the
            // shared settings before connecting, so it stays set even if the connection fails.
            device3051Smv.CommunicationSettings.PollingAddress = (byte)address;
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.Connect", address.ToString(CultureInfo.InvariantCulture));
                device3051Smv.Connect(status, null, null);
                return (int)status;
            }
            catch (CommunicationException x)
            {
                // A device that answers at no baud rate is an expected outcome of polling an
                // address. It is reported as -1 without an error log entry, so that scanning
                // several addresses does not flood the log. Every other communication failure is
                // logged and rethrown.
                if ((int)x.ErrorCode == (int)DeviceReturnCodes.DeviceNotFoundAtAnyBaudRate)
                    return -1;
                Logger.WriteError("DeviceHart3051SMV.Connect", address.ToString(CultureInfo.InvariantCulture), x);
                throw;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.Connect", address.ToString(CultureInfo.InvariantCulture), x);
                throw;
            }
        }

        /// <summary>
        /// Disconnect from Device.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.Disconnect", "");
                device3051Smv.Disconnect();
                Logger.WriteInfo("DeviceHart3051SMV.Disconnect", "");
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.Connect", "", x);
                throw;
            }
        }

        /// <summary>
        /// Gets the hart info.
        /// </summary>
        /// <returns>Message.</returns>
        public string GetHartInfo()
        {
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.GetHartInfo", "");
                // A space is always appended, so a null tag yields " " and an empty tag yields " "
                // as well.
                string info = device3051Smv.CommonHartInformation.Tag + " ";
                Logger.WriteInfo("DeviceHart3051SMV.GetHartInfo", "");
                return info;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.GetHartInfo", "", x);
                throw;
            }
        }


        /// <summary>
        /// Uploads the flow configuration to device.
        /// </summary>
        /// <param name="fluid">Fluids object.</param>
        /// <param name="primaryElement">Element object.</param>
        /// <param name="flowRepVersion">Element Flow Repository version.</param>
        /// <param name="needSendDeviceConfig">If need sand device configuration.</param>
        /// <returns>DeviceReturnCodes.</returns>
        public DeviceReturnCodes UploadFlowConfigToDevice(Fluid fluid, PrimaryElement primaryElement, string flowRepVersion, bool needSendDeviceConfig)
        {
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.UploadFlowConfigToDevice", "");
                var respond = device3051Smv.UploadFlowConfigToDevice(fluid, primaryElement, flowRepVersion, needSendDeviceConfig);
                Logger.WriteInfo("DeviceHart3051SMV.UploadFlowConfigToDevice", "");
                return respond;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.UploadFlowConfigToDevice", "", x);
                throw;
            }
        }

        /// <summary>
        /// Loads the flow config from device.
        /// </summary>
        /// <param name="fluid">Fluids object.</param>
        /// <param name="primaryElement">Element object.</param>
        /// <returns>DeviceReturnCodes.</returns>
        public DeviceReturnCodes LoadFlowConfigFromDevice(Fluid fluid, PrimaryElement primaryElement)
        {
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.LoadFlowConfigFromDevice", "");
                var respond = device3051Smv.LoadFlowConfigFromDevice(fluid, primaryElement);
                // After loading, the discharge coefficient is recomputed only for this one primary
                // element, matched by category 7, type 1 and the exact name string. The recomputed
                // value replaces whatever the device load put into DischargeCoeff. The name match
                // is ordinal and case-sensitive, so any change to the stored name stops this
                // override.
                if (primaryElement.Category == 7 &&
                    primaryElement.Type == 1 && primaryElement.Name != null &&
                    primaryElement.Name == "Other - Wedge Meter - Standard")
                {
                    // A new flow application service is created for each matching load. It is only
                    // used to turn the fluid and element entities into the parameter objects that
                    // GetCd needs.
                    IFlowAppSvc logic = ServiceFactory.CreateInstance();
                    FluidParams fluidParams = logic.GetFluidParamsByFluidEntity(fluid);
                    PrimaryElementParams pp = logic.GetPrimaryElementParamsByPrimaryElementEntity(primaryElement);
                    primaryElement.DischargeCoeff = PeDefaultValues.GetCd(fluidParams, pp);
                }
                Logger.WriteInfo("DeviceHart3051SMV.LoadFlowConfigFromDevice", "");
                return respond;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.LoadFlowConfigFromDevice", "", x);
                throw;
            }
        }

        /// <summary>
        /// Adjusts the fluid's temperature range in place through flowAppLogic when the connected
        /// device's version is older than 6.3. The device version is read from the device logic on
        /// every call, so a connection is expected first.
        /// </summary>
        public void CorrectFluidTemperatureRange(Fluid fluid, IFlowAppSvc flowAppLogic)
        {
            // A DeviceEaVersion that is empty (none read yet) or does not parse as a Version with at
            // least major and minor parts, like "6", counts as 0.0, as the zeros of a transmitter
            // that EA never configured do, so it is corrected.
            var version = Version.TryParse(device3051Smv.DeviceEaVersion, out Version deviceVersion) ? deviceVersion : new Version();
            var targetVersion = new Version(6, 3);
            // The corrections apply only to devices below 6.3. For example, "6.2.9" is corrected,
            // while "6.3" and "6.3.1" are not, because a missing build part compares as lower than
            // any given build part.
            if (version.CompareTo(targetVersion) < 0)
            {
                // Only fluids with ID 17 or 35 are adjusted, and every other fluid passes through
                // untouched.
                if (fluid.ID == 17 || fluid.ID == 35)
                {
                    // The maximum is checked only for ID 17. The minimum and nominal checks below
                    // run for both IDs, and they run after the maximum check.
                    if (fluid.ID == 17)
                    {
                        flowAppLogic.CheckAndFixTmaxForVersionBefore63(fluid, fluid.TemperatureRange.SystemMaximum);
                    }
                    flowAppLogic.CheckAndFixTminForVersionBefore63(fluid, fluid.TemperatureRange.SystemMinimum);
                    flowAppLogic.CheckAndFixTnomForVersionBefore63(fluid, fluid.TemperatureRange.SystemNominal);
                }
            }
        }

        /// <summary>
        /// Gets the cann.
        /// </summary>
        /// <param name="fluid">Fluids object.</param>
        public void GetCann(Fluid fluid)
        {
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.GetCann", "");
                device3051Smv.GetCann(fluid);
                Logger.WriteInfo("DeviceHart3051SMV.GetCann", "");
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.GetCann", "", x);
                throw;
            }
        }

        /// <summary>
        /// Loads the device configuration.
        /// </summary>
        /// <param name="device">Device object.</param>
        /// <param name="fluid">Fluid object.</param>
        /// <returns>Transmitter response.</returns>
        public DeviceReturnCodes LoadDeviceConfiguration(Device3051SMV device, Fluid fluid)
        {

            try
            {
                // These log entries carry the LoadFlowConfigFromDevice label even though this
                // method loads the device configuration. Keep that in mind when searching the log.
                Logger.WriteInfo("DeviceHart3051SMV.LoadFlowConfigFromDevice", "");
                DeviceReturnCodes tResponse = device3051Smv.LoadDeviceConfiguration(device, fluid);
                Logger.WriteInfo("DeviceHart3051SMV.LoadFlowConfigFromDevice", "");
                return tResponse;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.LoadFlowConfigFromDevice", "", x);
                throw;
            }
        }

        /// <summary>
        /// Gets the software revision.
        /// </summary>
        /// <returns>Soft revision.</returns>
        public int GetSoftwareRevision()
        {
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.GetSoftwareRevision", "");
                int softwareRevision = device3051Smv.SoftwareRevision;
                Logger.WriteInfo("DeviceHart3051SMV.GetSoftwareRevision", "");
                return softwareRevision;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.GetSoftwareRevision", "", x);
                throw;
            }
        }

        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        /// <returns>Device Type.</returns>
        public int GetDeviceType()
        {
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.GetDeviceType", "");
                DeviceTypeCode deviceType = device3051Smv.DeviceType;
                Logger.WriteInfo("DeviceHart3051SMV.GetDeviceType", "");
                return (int)deviceType;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.GetDeviceType", "", x);
                throw;
            }
        }

        /// <summary>
        /// Gets the hart master level.
        /// </summary>
        /// <returns>1, if it isn't primary master, 0 if is.</returns>
        public int GetHartMasterLevel()
        {
            // Maps the boolean master setting to a level number: 0 means primary master and 1
            // means secondary. This is the inverse of SetHartMasterLevel.
            int masterLevel = 0;
            try
            {
                // Reading PrimaryMaster is the only step here, so only a failure there reaches the
                // catch block.
                if (!device3051Smv.PrimaryMaster)
                {
                    masterLevel = 1;
                }
                return masterLevel;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.GetHartMasterLevel", "", x);
                throw;
            }
        }

        /// <summary>
        /// Sets the hart master level.
        /// </summary>
        /// <param name="masterLevel">0, if is primary master, any other value - not.</param>
        public void SetHartMasterLevel(int masterLevel)
        {
            // Only 0 selects primary master. Any other value, including negative values, selects
            // secondary master.
            bool isPrimary = (masterLevel == 0);
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.SetHartMasterLevel", "-begin");
                device3051Smv.PrimaryMaster = isPrimary;
                Logger.WriteInfo("DeviceHart3051SMV.SetHartMasterLevel", "-end .PrimaryMaster=" + isPrimary);
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.SetHartMasterLevel", " .PrimaryMaster=" + isPrimary, x);
                throw;
            }
        }

        /// <summary>
        /// Sets the port number.
        /// </summary>
        /// <param name="portNumber">String with port number in view "COM--"</param>
        public void SetPortNumber(string portNumber)
        {
            // Expects "All" or a name of the form "COM" plus digits. The first three characters
            // are skipped without checking them, so "COM12" gives 12 and any three-letter prefix
            // is accepted. "All" maps to 0.
            int number;
            if (portNumber == "All")
                number = 0;
            else
                number = Int32.Parse(portNumber.Substring(3, portNumber.Length - 3));
            
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.SetPortNumber", "");
                device3051Smv.PortNumber = number;
                Logger.WriteInfo("DeviceHart3051SMV.SetPortNumber", "");
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.SetPortNumber", "", x);
                throw;
            }
        }


        /// <summary>
        /// Gets the D p sensor range.
        /// </summary>
        /// <returns>Dp sensor range code.</returns>
        public int GetDpSensorRange()
        {
            int dpSensorRange;
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.GetDPSensorRange", "");
                // The range code is taken from StaticData as currently held by the device logic.
                // Failures while reading it are logged and rethrown.
                dpSensorRange = device3051Smv.StaticData.DpSensorRangeCode;
                Logger.WriteInfo("DeviceHart3051SMV.GetDPSensorRange", "");
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.GetDPSensorRange", "", x);
                throw;
            }
            return dpSensorRange;
        }


        /// <summary>
        /// Uploads the device configuration.
        /// </summary>
        /// <param name="device">Device object.</param>
        /// <param name="referenceDensity">The reference density.</param>
        /// <returns>Transmitter response.</returns>
        public DeviceReturnCodes UploadDeviceConfiguration(Device3051SMV device, double referenceDensity)
        {
            // Returns the device's return code unchanged. Exceptions are neither logged nor
            // wrapped here.
            return device3051Smv.UploadDeviceConfiguration(device, referenceDensity);
        }


        /// <summary>
        /// Gets the device logic.
        /// </summary>
        /// <value>The device logic.</value>
        public Smv3051HartDeviceLogic DeviceLogic
        {
            // Exposes the same instance that every member of this class uses. Changes made through
            // it, such as the port number or the polling address, are seen by this wrapper too.
            get { return device3051Smv; }
        }
        


        /// <summary>
        /// Enums the com ports.
        /// </summary>
        /// <returns>Available ports.</returns>
        public string[] EnumComPorts()
        {
            // GetPortNames returns what the system lists as serial ports. Each DeletePort call
            // below then drops one port whose name is stored under the given registry value. The
            // result keeps the original order, minus those entries.
            string[] ports = Velledex.EA.HartProtocol.ComPortChecker.GetPortNames();
            // All four calls read the same SERIALCOMM key and differ only in the value name. A
            // value name that is absent, or unreadable, leaves the list as it is, so the calls are
            // independent and their order does not matter.
            DeletePort(@"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM", "Winachsf0", ref ports);
            DeletePort(@"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM", "\\Device\\BtModem0", ref ports);
            DeletePort(@"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM", "\\Device\\ltmodem0", ref ports);
            DeletePort(@"HKEY_LOCAL_MACHINE\HARDWARE\DEVICEMAP\SERIALCOMM", "\\Device\\AgereModem5", ref ports);
            return ports;
        }

        /// <summary>
        /// Clears the communication error log.
        /// </summary>
        public void ClearErrors()
        {
            // Clears the error collection held by the device logic itself, so every holder of that
            // instance sees it empty.
            device3051Smv.Errors.Clear();
        }

        /// <summary>
        /// Loads the device configuration step by step into device. Each step's return code is
        /// combined into one result with bitwise OR, so every flag raised by any step appears in
        /// the result. The result cannot show which step raised a given flag. An exception from any
        /// step stops the rest, is logged, and is rethrown.
        /// </summary>
        public DeviceReturnCodes LoadSnapOnDeviceConfiguration(Device3051SMV device, Fluid fluid)
        {
            try
            {
                Logger.WriteInfo("DeviceHart3051SMV.LoadSnapOnDeviceConfigFromDevice", "");
                // set address
                device.DeviceAddress = device3051Smv.CommunicationSettings.PollingAddress;
                // The address is copied from the communication settings before any read. This way
                // device reflects the address that was actually polled, even if a later step
                // throws.
                device.CommPollingAddress.Set(device.DeviceAddress);

                // load hart
                var tResponse = device3051Smv.LoadHartInformation(device);
                // The progress percent is raised by 10 after each of the first six steps, from 10
                // up to 70. The steps after the energy units do not change it.
                device3051Smv.ProgressPercent = 10;

                // load static
                tResponse |= device3051Smv.LoadStaticData(device, false);
                device3051Smv.ProgressPercent = 20;
                
                // load atmospheric
                tResponse |= device3051Smv.LoadAtmosphericPressure(device, fluid, false);
                device3051Smv.ProgressPercent = 30;

                // load flow vars
                tResponse |= device3051Smv.LoadDeviceVariables(device, fluid, null, false);
                device3051Smv.ProgressPercent = 40;

                // load flow units
                tResponse |= device3051Smv.LoadFlowRateCustomUnits(device, false);
                device3051Smv.ProgressPercent = 50;

                // in snap-on node.
                device.AuxDensityUnitCode.Set(DensityUnit.KilogramsPerCubicMeter);

                //load flow output config
                tResponse |= device3051Smv.LoadFlowOutputConfiguration(device, false);
                device3051Smv.ProgressPercent = 60;

                // load energy units
                tResponse |= device3051Smv.LoadEnergyRateCustomUnits(device, false);
                device3051Smv.ProgressPercent = 70;

                // load fixed temp
                tResponse |= device3051Smv.LoadFixedTemperature(device, false);

                // if pt sensor is matl sensor, load var and set units
                if (device.MatlSensorPT.Value)
                {
                    // When the flag is true, the process temperature variable information is read
                    // from the device instead, and no unit is copied.
                    tResponse |= device3051Smv.LoadPtVariableInfo(device);
                }
                else
                    device.ProcessTempUnitCode.Set(device.FixedTempUnitCode.Value);

                // load totalizer
                tResponse |= device3051Smv.LoadTotalizerInformation(device);

                // load analog config
                tResponse |= device3051Smv.LoadAnalogConfiguration(device);

                // load variable assignments
                tResponse |= device3051Smv.LoadVariableAssignments(device, false);

                Logger.WriteInfo("DeviceHart3051SMV.LoadSnapOnDeviceConfigFromDevice", "");
                return tResponse;
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.LoadSnapOnDeviceConfigFromDevice", "", x);
                throw;
            }
        }		

		public DeviceReturnCodes RefreshFlowBlocks(ICollection<CheckableFlowRuntimeBlock> blocks)
        {
            try
            {
                // Goes through DeviceLogic, which is the same object as device3051Smv. Failures
                // are logged before being rethrown so the caller keeps the original exception.
                return DeviceLogic.RefreshFlowBlocks(blocks);
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.RefreshFlowBlocks", "", x);
                throw;
            }
        }

        public void UpdateFlowConfigurationData(FlowConfigurationData flowConfigurationData)
        {
            try
            {
                // Any failure from the device logic is logged under this method's name and
                // rethrown unchanged.
                DeviceLogic.UpdateFlowConfigurationData(flowConfigurationData);
            }
            catch (Exception x)
            {
                Logger.WriteError("DeviceHart3051SMV.UpdateFlowConfigurationData", "", x);
                throw;
            }
        }

        #endregion I IDeviceService Members
    }
}
