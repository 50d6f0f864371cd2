/*
 * Connects the read and write events of the Device3051SMV singleton's parameters to calls on
 * SystemState.Instance.DeviceSvc. It covers process temperature, fixed process temperature, module
 * (electronics) temperature and analog output. A read handler copies data from the device service
 * into the parameter's Value. A write handler sends the parameter's current local Value to the
 * service. Every handler first checks that DeviceSvc is set, and it reports its outcome through
 * args.Result. The Init methods use +=, so calling one of them twice attaches every handler twice.
 * The fixed-temperature mode, value and unit are always sent together, through
 * SetFixedProcessTemperatureMode.
 */
using Velledex.EA.Communication;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
    public static partial class DeviceConfLogic
    {
        #region Methods
        #region Private Methods

        /// <summary>
        /// Initialize the events in Device3051SMV class.
        /// </summary>
        private static void InitProcessTemperature()
        {
            // Requests four device variables in one call, but keeps only the value in the slot
            // indexed by QuaternaryVariable. The other three values are fetched and then dropped.
            Device3051SMV.Instance.ProcessTempValue.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                // This guard appears in every handler in the file. With no device service, the
                // handler sets args.Result to false and returns before touching the parameter, so
                // its previous Value stays unchanged.
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                var variableCodes = new DeviceVariableCode[4] { DeviceVariableCode.PrimaryVariable, DeviceVariableCode.AbsolutePressure, DeviceVariableCode.ScaledVariable, DeviceVariableCode.QuaternaryVariable };
                // These are output buffers for GetDeviceVariables. They are sized to match the
                // four codes requested, one slot per code.
                var unitCodes = new UnitsCode[4];
                var values = new float[4];

                SystemState.Instance.DeviceSvc.GetDeviceVariables(variableCodes, unitCodes, values);

                // The index is the integer value of QuaternaryVariable. That code sits at position
                // 3 of variableCodes, so the value read belongs to it only when the enum value is
                // 3. Any value outside 0..3 throws IndexOutOfRangeException.
                Device3051SMV.Instance.ProcessTempValue.Value = values[(int)DeviceVariableCode.QuaternaryVariable];

                // Quaternary vairable being process temperature then the result should be true
                args.Result = (variableCodes[(int)DeviceVariableCode.QuaternaryVariable] == DeviceVariableCode.QuaternaryVariable);
            };

            // Reads the information record for QuaternaryVariable and keeps only the temperature
            // member of its units.
            Device3051SMV.Instance.ProcessTempUnitCode.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.ProcessTempUnitCode.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.QuaternaryVariable).VariableUnits.TemperatureUnits;
                args.Result = true;
            };
            Device3051SMV.Instance.ProcessTempUnitCode.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Only TemperatureUnits is set; every other field of the new UnitsCode keeps its
                // default. The write needs ProcessTempUnitCode to hold a value, or reading .Value
                // throws.
                var unitCode = new UnitsCode
                { TemperatureUnits = Device3051SMV.Instance.ProcessTempUnitCode.Value.Value };
                SystemState.Instance.DeviceSvc.SetDeviceVariableUnits(DeviceVariableCode.QuaternaryVariable, unitCode);
                args.Result = true;
            };

            // The damping read goes through the variable information for QuaternaryVariable.
            Device3051SMV.Instance.ProcessTempDamping.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.ProcessTempDamping.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.QuaternaryVariable).DampingValue;
                args.Result = true;
            };
            Device3051SMV.Instance.ProcessTempDamping.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The damping write goes through the service's TemperatureDampingValue property,
                // not through variable information. The local value is narrowed to float, so a
                // double such as 0.1 arrives as the nearest float.
                SystemState.Instance.DeviceSvc.TemperatureDampingValue = (float)Device3051SMV.Instance.ProcessTempDamping.Value.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempMode.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Each of the three fixed-temperature reads (mode here, value and unit below)
                // fetches FixedProcessTemperatureMode from the service on its own.
                Device3051SMV.Instance.ProcessTempMode.Value = SystemState.Instance.DeviceSvc.FixedProcessTemperatureMode.Mode;
                args.Result = true;
            };
            Device3051SMV.Instance.ProcessTempMode.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // A mode write sends the whole fixed-temperature record. FixedTempValue and
                // FixedTempUnitCode must therefore also hold values when the mode is written.
                SetFixedProcessTemperatureMode();
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempStatusCode.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The status read asks for four variables with status, using four-element buffers
                // for units, values and statuses. Only the statuses buffer is used afterwards.
                var variableCodes = new DeviceVariableCode[4] { DeviceVariableCode.PrimaryVariable, DeviceVariableCode.SecondaryVariable, DeviceVariableCode.TertiaryVariable, DeviceVariableCode.QuaternaryVariable };
                var unitCodes = new UnitsCode[4];
                var values = new float[4];
                var statuses = new DeviceVariableStatus[4];

                SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(variableCodes, unitCodes, values, statuses);

                // Uses the same indexing as the value read. The status taken is the one at index
                // (int)QuaternaryVariable, which corresponds to position 3 of variableCodes.
                Device3051SMV.Instance.ProcessTempStatusCode.Value = statuses[(int)DeviceVariableCode.QuaternaryVariable];
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempUSL.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Upper and lower sensor limits are read independently. Each read fetches the
                // QuaternaryVariable information again.
                Device3051SMV.Instance.ProcessTempUSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.QuaternaryVariable).UpperSensorLimit;
                args.Result = true;
            };
            Device3051SMV.Instance.ProcessTempUSL.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The limits are sent as a pair, together with the unit. Writing USL also resends
                // the current local LSL and unit, so all three must hold values. For example, with
                // LSL -50 and USL changed to 500, the call sends the unit, -50 and 500.
                SystemState.Instance.DeviceSvc.SetProcessTemperatureSensorLimits(Device3051SMV.Instance.ProcessTempUnitCode.Value.Value, (float)Device3051SMV.Instance.ProcessTempLSL.Value.Value, (float)Device3051SMV.Instance.ProcessTempUSL.Value.Value);
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempLSL.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.ProcessTempLSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.QuaternaryVariable).LowerSensorLimit;
                args.Result = true;
            };
            Device3051SMV.Instance.ProcessTempLSL.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The LSL write makes the same call as the USL write, so editing either limit
                // sends both limits and the unit.
                SystemState.Instance.DeviceSvc.SetProcessTemperatureSensorLimits(Device3051SMV.Instance.ProcessTempUnitCode.Value.Value, (float)Device3051SMV.Instance.ProcessTempLSL.Value.Value, (float)Device3051SMV.Instance.ProcessTempUSL.Value.Value);
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempMinimumSpan.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Minimum span has only a read handler here, so it cannot be written through this
                // parameter.
                Device3051SMV.Instance.ProcessTempMinimumSpan.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.QuaternaryVariable).MinimumSpan;
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempR0.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // R0, A, B and C each read CallendarVanDusenConstants from the service separately,
                // one fetch per coefficient. None of them has a write handler.
                Device3051SMV.Instance.ProcessTempR0.Value = SystemState.Instance.DeviceSvc.CallendarVanDusenConstants.R0;
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempA.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.ProcessTempA.Value = SystemState.Instance.DeviceSvc.CallendarVanDusenConstants.A;
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempB.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.ProcessTempB.Value = SystemState.Instance.DeviceSvc.CallendarVanDusenConstants.B;
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempC.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.ProcessTempC.Value = SystemState.Instance.DeviceSvc.CallendarVanDusenConstants.C;
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempLowerTrim.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Each trim handler calls GetDeviceVariableTrimPoints on its own. Reading both
                // trims therefore makes two calls, and each call keeps one of the two points.
                Device3051SMV.Instance.ProcessTempLowerTrim.Value = SystemState.Instance.DeviceSvc
                    .GetDeviceVariableTrimPoints(DeviceVariableCode.QuaternaryVariable).LowerTrim;
                args.Result = true;
            };

            Device3051SMV.Instance.ProcessTempUpperTrim.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.ProcessTempUpperTrim.Value = SystemState.Instance.DeviceSvc
                    .GetDeviceVariableTrimPoints(DeviceVariableCode.QuaternaryVariable).UpperTrim;
                args.Result = true;
            };
        }


        /// <summary>
        /// Builds one TemperatureInformationDto from the local fixed unit, fixed value and mode,
        /// then assigns it to the service in a single property set. The ProcessTempMode,
        /// FixedTempValue and FixedTempUnitCode write handlers all call it, so a write to any one
        /// of them sends all three. It does not check DeviceSvc itself; each caller runs the null
        /// guard first.
        /// </summary>
        private static void SetFixedProcessTemperatureMode()
        {
            var temperatureInformationDto = new TemperatureInformationDto();
            // FixedTempUnitCode and FixedTempValue must both hold values, or reading .Value and
            // the float conversion throw before anything is sent.
            temperatureInformationDto.Unit = Device3051SMV.Instance.FixedTempUnitCode.Value.Value;
            temperatureInformationDto.Value = (float)Device3051SMV.Instance.FixedTempValue.Value;
            // While the RTD failure flag is clear in the auxiliary status, the locally chosen mode
            // is sent; with a failed sensor the mode is forced to Fixed.
            if ((Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.RTD_Failure) != StatusOptions.RTD_Failure)
            {
                // Throws if ProcessTempMode holds no value while the RTD failure flag is clear.
                temperatureInformationDto.Mode = Device3051SMV.Instance.ProcessTempMode.Value.Value;
            }
            else
            {
                // In this branch the local ProcessTempMode is ignored. A mode write made while the
                // flag is set still reports success, but Fixed is what gets sent.
                temperatureInformationDto.Mode = FixedTemperatureMode.Fixed;
            }
            // The new record replaces the service's previous one as a whole, in one assignment.
            SystemState.Instance.DeviceSvc.FixedProcessTemperatureMode = temperatureInformationDto;
        }


        private static void InitFixedTemperature()
        {
            // Reads the fixed value from the service's fixed-temperature record. Mode and unit
            // come from the same record but are fetched separately.
            Device3051SMV.Instance.FixedTempValue.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.FixedTempValue.Value = SystemState.Instance.DeviceSvc.FixedProcessTemperatureMode.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.FixedTempValue.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Writing the fixed value also sends the unit and the mode, the mode being taken
                // from ProcessTempMode unless the RTD failure flag forces Fixed.
                SetFixedProcessTemperatureMode();
                args.Result = true;
            };

            Device3051SMV.Instance.FixedTempUnitCode.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                    // The fixed unit comes from the Unit field of the same record that the value
                    // and mode reads use.
                    Device3051SMV.Instance.FixedTempUnitCode.Value = SystemState.Instance.DeviceSvc.FixedProcessTemperatureMode.Unit;
                args.Result = true;
            };
                Device3051SMV.Instance.FixedTempUnitCode.WriteValue += delegate (object sender, DeviceIOEventArgs args)
                {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                    // The unit write goes through the same helper, so the current local fixed
                    // value and the mode are sent with it.
                    SetFixedProcessTemperatureMode();
                      args.Result = true;
                };
        }

        private static void InitModuleTemperature()
        {
            // ElectronicsTemperature sits at index 0 of variableCodes, and the value is taken from
            // values[0]. The other three requested variables are fetched and then dropped.
            Device3051SMV.Instance.ModuleTempValue.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                var values = new float[4];

                var variableCodes = new DeviceVariableCode[4] { DeviceVariableCode.ElectronicsTemperature,
                DeviceVariableCode.AbsolutePressure,DeviceVariableCode.GaugePressure
                , DeviceVariableCode.PrimaryVariable
                };

                SystemState.Instance.DeviceSvc.GetDeviceVariables(variableCodes, new UnitsCode[4], values);

                Device3051SMV.Instance.ModuleTempValue.Value = values[0];
                // args.Result is true only when slot 0 of variableCodes holds
                // ElectronicsTemperature once the call returns.
                args.Result = (variableCodes[0] == DeviceVariableCode.ElectronicsTemperature);
            };
            Device3051SMV.Instance.ModuleTempUnitCode.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The module unit is read from the ElectronicsTemperature information, keeping
                // only its temperature member.
                Device3051SMV.Instance.ModuleTempUnitCode.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.ElectronicsTemperature).VariableUnits.TemperatureUnits;
                args.Result = true;
            };
            Device3051SMV.Instance.ModuleTempUnitCode.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                var unitCode = new UnitsCode
                { TemperatureUnits = Device3051SMV.Instance.ModuleTempUnitCode.Value.Value };
                // Only TemperatureUnits is set on the UnitsCode sent. The write needs
                // ModuleTempUnitCode to hold a value.
                SystemState.Instance.DeviceSvc.SetDeviceVariableUnits(DeviceVariableCode.ElectronicsTemperature, unitCode);
                args.Result = true;
            };
            //Statuscode
            Device3051SMV.Instance.ModuleTempStatusCode.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Four-element buffers are passed for units, values and statuses. Only
                // statuses[0], which matches ElectronicsTemperature at index 0, is used.
                var statuses = new DeviceVariableStatus[4];
                var variableCodes = new DeviceVariableCode[4] { DeviceVariableCode.ElectronicsTemperature,DeviceVariableCode.SecondaryVariable,DeviceVariableCode.PrimaryVariable ,DeviceVariableCode.TertiaryVariable };
                SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(variableCodes, new UnitsCode[4], new float[4],statuses );

                Device3051SMV.Instance.ModuleTempStatusCode.Value = statuses[0];
                args.Result = true;
            };         

            Device3051SMV.Instance.ModuleTempUSL.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Module sensor limits have only read handlers. Each read fetches the
                // ElectronicsTemperature information again.
                Device3051SMV.Instance.ModuleTempUSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.ElectronicsTemperature).UpperSensorLimit;
                args.Result = true;
            };

            
           

            Device3051SMV.Instance.ModuleTempLSL.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.ModuleTempLSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.ElectronicsTemperature).LowerSensorLimit;
                args.Result = true;
            };
            
        }

        /// <summary>
        /// Initializes the analog output.
        /// </summary>
        private static void InitAnalogOutput()
        {
            // The analog output upper range maps to MaximumValue of the service's
            // PrimaryVariableRanges, and the lower range maps to MinimumValue.
            Device3051SMV.Instance.AnalogOutputUpperRange.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.AnalogOutputUpperRange.Value =
                    SystemState.Instance.DeviceSvc.PrimaryVariableRanges.MaximumValue;

                args.Result = true;
            };

            Device3051SMV.Instance.AnalogOutputUpperRange.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The write assigns a float conversion of the local value to the
                // PrimaryVariableRanges object's property. It needs AnalogOutputUpperRange to hold
                // a value.
                SystemState.Instance.DeviceSvc.PrimaryVariableRanges.MaximumValue =
                    (float)Device3051SMV.Instance.AnalogOutputUpperRange.Value.Value;

                args.Result = true;
            };

            Device3051SMV.Instance.AnalogOutputLowerRange.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.AnalogOutputLowerRange.Value =
                    SystemState.Instance.DeviceSvc.PrimaryVariableRanges.MinimumValue;

                args.Result = true;
            };

            Device3051SMV.Instance.AnalogOutputLowerRange.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                // Mirrors the upper-range write, using MinimumValue. It needs
                // AnalogOutputLowerRange to hold a value.
                SystemState.Instance.DeviceSvc.PrimaryVariableRanges.MinimumValue =
                    (float)Device3051SMV.Instance.AnalogOutputLowerRange.Value.Value;

                args.Result = true;
            };

            Device3051SMV.Instance.AnalogOutputFixed.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Tests a single bit of DeviceStatus. For example, a status of 0x0C gives 0x0C &
                // 0x08 = 0x08, so Value is true; a status of 0x04 gives 0, so Value is false.
                Device3051SMV.Instance.AnalogOutputFixed.Value = ((int)SystemState.Instance.DeviceSvc.DeviceStatus & 0x08) == 0x08 ? true : false;


                args.Result = true;
            };

            Device3051SMV.Instance.AnalogOutputSaturated.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Uses the same test with mask 0x04. A status of 0x0C gives true here, and 0x08
                // gives false. DeviceStatus is read again, independently of the fixed-output
                // handler.
                Device3051SMV.Instance.AnalogOutputSaturated.Value = ((int)SystemState.Instance.DeviceSvc.DeviceStatus & 0x04) == 0x04 ? true : false;

                args.Result = true;
            };

            Device3051SMV.Instance.AnalogOutputValue.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Keeps element 0 of the returned array. The percent handler makes its own call,
                // so a value read and a percent read done one after the other come from two
                // separate calls.
                Device3051SMV.Instance.AnalogOutputValue.Value = SystemState.Instance.DeviceSvc.GetLoopCurrentAndPercentOfRange()[0];
                args.Result = true;
            };
            Device3051SMV.Instance.AnalogOutputPercentRange.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Keeps element 1 of a fresh GetLoopCurrentAndPercentOfRange call.
                Device3051SMV.Instance.AnalogOutputPercentRange.Value = SystemState.Instance.DeviceSvc.GetLoopCurrentAndPercentOfRange()[1];
                args.Result = true;
            };
        }

        #endregion Private Methods
        #endregion Methods
    }
}
