/*
 * Exposes device-specific HART commands of a pressure and flow transmitter as .NET properties and
 * methods. Each member builds one numbered command object from Hart6.Device3051Smv, exchanges it
 * through the inherited SendAndRead, and turns the command's ResponseCode into a
 * CommunicationException or a warning. When no exception is thrown, it copies StatusCode into
 * DeviceStatus and converts the reply fields into entity enums and values. The members share the
 * inherited DeviceStatus, WarningCode and LastCommand, and LastCommand is attached to every
 * exception. Command-specific codes are tested before the shared checks, so a specific meaning
 * wins over the generic mapping of the same number.
 */
namespace Velledex.EA.HartProtocol
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using EntityRef = Velledex.EA.Entities;

    /// <summary>
    /// Nothing is cached between calls, so every property read or method call is a separate device
    /// round trip. The CheckResponseCode override further down applies to every check routed
    /// through that method, including the two private helpers that call it.
    /// </summary>
    public class Hart3051 : CommonHart, IHart3051Smv
    {
        /// <summary>
        /// WriteRuntimeFlowConfigurationData requires exactly this many bytes and copies exactly
        /// this many into the request, and ReadRuntimeFlowConfigurationData's slice yields this
        /// count when the reply's length byte is 31.
        /// </summary>
        public const int FlowConfidDataLength = 28;

        public const int MaxPeName = 32;

        public Hart3051()
        {
        }

        /// <summary>
        /// Hands source to the base constructor, so the instance starts from whatever state
        /// CommonHart takes from it; this class adds no fields of its own to initialise.
        /// </summary>
        public Hart3051(CommonHart source)
            : base(source)
        {
        }

        /// <summary>
        /// Each read sends command 180 afresh and returns the primary element description string
        /// from that reply.
        /// </summary>
        public string FlowPrimaryElementString
        {
            get
            {
                var command180 = new Hart6.Device3051Smv.Command180();
                this.SendAndRead(command180);
                // The check comes before the DeviceStatus update, so a rejected reply throws and
                // leaves DeviceStatus at its previous value; the same order is used in most of the
                // members below.
                CheckResponseCode(command180.ResponseCode);
                this.DeviceStatus = (EntityRef.StatusCodes)command180.StatusCode;
                return command180.PrimaryElementDescriptionString;
            }
        }

        /// <summary>
        /// Gets or sets the lcd codes.
        /// </summary>
        /// <value>The lcd codes.</value>
        /// <exception cref="EntityRef.CommunicationException"></exception>
        public EntityRef.UserSelectableScreens LcdCodes
        {
            // Reads command 188 and casts the raw LcdDisplayCodes value straight to
            // UserSelectableScreens, so any bit combination the device reports passes through
            // unchanged.
            get
            {
                Hart6.Device3051Smv.Command188 response = new Hart6.Device3051Smv.Command188();
                this.SendAndRead(response);
                CheckResponseCode(response.ResponseCode);
                this.DeviceStatus = (EntityRef.StatusCodes)response.StatusCode;
                return (EntityRef.UserSelectableScreens)response.LcdDisplayCodes;
            }

            set
            {
                // The enum is written as its underlying integer, so combined screen flags reach
                // the device exactly as the caller built them.
                var command = new Hart6.Device3051Smv.Command189((int)value);
                this.SendAndRead(command);
                // Code 2 is tested before the shared check so that it raises InvalidSelection
                // rather than the generic mapping; when it fires, DeviceStatus is not updated.
                if (command.ResponseCode == 2)       /* This Device Type Command not permitted in Protection Mode */
                {
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InvalidSelection, this.LastCommand);
                }

                CheckResponseCode(command.ResponseCode);
                this.DeviceStatus = (EntityRef.StatusCodes)command.StatusCode;
            }
        }

        /// <summary>
        /// All seventeen outputs come from a single command 128 reply, so they form one consistent
        /// snapshot. The method is virtual so that a derived device class can read the same data
        /// another way.
        /// </summary>
        public virtual void GetStaticData(out EntityRef.FlangeTypeCode flangeType, out EntityRef.FlangeMaterialCode flangeMaterial, out EntityRef.ORingMaterialCode oRingMaterial, out EntityRef.DrainVentMaterialCode drainVentMaterial, out EntityRef.RemSealTypeCode remoteSealType, out EntityRef.RemSealFillFluidCode remoteSealFillFluid, out EntityRef.RemSealIsoMatCode remoteSealIsolatorMaterial, out short numberRemoteSeal, out short moduleFillFluid, out short moduleIsolatorMaterial, out short moduleType, out short dpSensorRange, out short spSensorRange, out short moduleConfigurationType, out EntityRef.PressCalibrationTypeCode dpSensorCalibrationType, out EntityRef.PressCalibrationTypeCode spSensorCalibrationType, out EntityRef.StatusOptions status)
        {
            var command128 = new Hart6.Device3051Smv.Command128();
            this.SendAndRead(command128);
            CheckResponseCode(command128.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command128.StatusCode;
            flangeType = (EntityRef.FlangeTypeCode)command128.FlangeTypeCode;
            flangeMaterial = (EntityRef.FlangeMaterialCode)command128.FlangeMaterialCode;
            oRingMaterial = (EntityRef.ORingMaterialCode)command128.ORringMaterialCode;
            drainVentMaterial = (EntityRef.DrainVentMaterialCode)command128.DrainVentMaterialCode;
            remoteSealType = (EntityRef.RemSealTypeCode)command128.RemoteSealTypeCode;
            remoteSealFillFluid = (EntityRef.RemSealFillFluidCode)command128.RemoteSealFillFluidCode;
            remoteSealIsolatorMaterial = (EntityRef.RemSealIsoMatCode)command128.RemoteSealIsolatorMaterialCode;
            // The remote-seal count and the module fields are passed back as raw shorts without
            // any enum conversion, so callers must interpret these codes themselves.
            numberRemoteSeal = command128.NumberOfRemoteSealsCode;
            moduleFillFluid = command128.ModuleFillFluidCode;
            moduleIsolatorMaterial = command128.ModuleIsolatorMaterialCode;
            moduleType = command128.ModuleTypeCode;
            dpSensorRange = command128.DifPressSensorModuleRangeCode;
            spSensorRange = command128.StaticPressSensorModuleRangeCode;
            moduleConfigurationType = command128.ModuleConfigurationTypeCode;
            dpSensorCalibrationType = (EntityRef.PressCalibrationTypeCode)command128.DiffPressSensorCalibrationTypeCode;
            spSensorCalibrationType = (EntityRef.PressCalibrationTypeCode)command128.StaticPressSensorCalibrationType;
            // The flags for the sensor and display components present are cast directly to
            // StatusOptions.
            status = (EntityRef.StatusOptions)command128.SensorAndDisplayComponentsPresent;
        }

        public void SetStaticDataSet1(EntityRef.FlangeTypeCode flangeType, EntityRef.FlangeMaterialCode flangeMaterial, EntityRef.ORingMaterialCode oRingMaterial)
        {
            // Each enum is narrowed to a byte for the command, so only its low eight bits reach
            // the device.
            var command129 = new Hart6.Device3051Smv.Command129((byte)flangeType, (byte)flangeMaterial, (byte)oRingMaterial);
            this.SendAndRead(command129);
            CheckResponseCode(command129.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command129.StatusCode;
        }

        public void SetStaticDataSet2(EntityRef.DrainVentMaterialCode drainVentMaterial, EntityRef.RemSealTypeCode remoteSealType, EntityRef.RemSealFillFluidCode remoteSealFillFluid, EntityRef.RemSealIsoMatCode remoteSealIsolatorMaterial, short numberRemoteSeal)
        {
            // The builder takes three codes in its constructor and the remaining two through
            // chained calls; the short numberRemoteSeal is narrowed to a byte, so a value such as
            // 258 would be sent as 2.
            var command132 = new Hart6.Device3051Smv.Command132Builder(
                    (byte)drainVentMaterial,
                    (byte)remoteSealType,
                    (byte)remoteSealFillFluid).RemoteSealIsolatorMaterial((byte)remoteSealIsolatorMaterial).
                    NumberOfRemoteSealsCode((byte)numberRemoteSeal).Build();
            this.SendAndRead(command132);
            CheckResponseCode(command132.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command132.StatusCode;
        }

        public void SetCalibrationTypeCode(EntityRef.CalibrationTypeCodeSelect codeSelect, EntityRef.PressCalibrationTypeCode code)
        {
            var command133 = new Hart6.Device3051Smv.Command133((byte)codeSelect, (byte)code);
            this.SendAndRead(command133);
            // Codes 2 and 11 get their own exceptions before the shared check runs; for example,
            // asking for a differential calibration type on a transmitter built only for
            // differential or gage measurement returns 11 and raises
            // InvalidDPCalTypeDiffOrGageMeasOnly.
            switch (command133.ResponseCode)
            {
                case 2:   /* Invalid Selection */
                    throw new EntityRef.CommunicationException("Invalid Selection of Calibration Type", EntityRef.CommunicationError.InvalidSelection, this.LastCommand);
                case 11: /* Invalid DP Cal Type XMTR has been ordered for diff or gage meas only */
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InvalidDPCalTypeDiffOrGageMeasOnly, this.LastCommand);
                default:
                    CheckResponseCode(command133.ResponseCode);
                    this.DeviceStatus = (EntityRef.StatusCodes)command133.StatusCode;
                    break;
            }
        }

        public void GetCallendarVanDusenConstants(out float a, out float b, out float c, out float r0)
        {
            // Reads the four Callendar-Van Dusen coefficients A, B, C and R0 from a single command
            // 134 reply.
            var command134 = new Hart6.Device3051Smv.Command134();
            this.SendAndRead(command134);
            CheckResponseCode(command134.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command134.StatusCode;
            a = command134.A;
            b = command134.B;
            c = command134.C;
            r0 = command134.R0;
        }

        public void SetCallendarVanDusenConstants(float a, float b, float c, float r0)
        {
            // A, B and C go into the builder's constructor and R0 is added separately before
            // Build.
            var command135 = new Hart6.Device3051Smv.Command135Builder(a, b, c).R0(r0).Build();
            this.SendAndRead(command135);
            // Code 9 is mapped to MaxConstantExceeded ahead of the shared check, so a rejected
            // coefficient set is reported specifically and DeviceStatus keeps its old value.
            if (command135.ResponseCode == 9)   /* Max constant exceeded */
            {
                throw new EntityRef.CommunicationException(EntityRef.CommunicationError.MaxConstantExceeded, this.LastCommand);
            }

            CheckResponseCode(command135.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command135.StatusCode;
        }

        public void RecallDefaultCallendarVanDusenConstants()
        {
            // Command 136 sends no data; the device restores its default constants itself, and
            // GetCallendarVanDusenConstants can read them back afterwards.
            var command136 = new Hart6.Device3051Smv.Command136();
            this.SendAndRead(command136);
            CheckResponseCode(command136.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command136.StatusCode;
        }

        public void PerformAnalogOutputFactoryTrimRecall()
        {
            // Command 138 also sends no data, and success is judged only by the shared
            // response-code check.
            var command138 = new Hart6.Device3051Smv.Command138();
            this.SendAndRead(command138);
            CheckResponseCode(command138.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command138.StatusCode;
        }

        public void GetAlarmAndSaturationLevels(out float highAlarmValue, out float lowAlarmValue, out float highSaturationValue, out float lowSaturationValue)
        {
            // All four levels come from one command 143 reply, so they can be compared against
            // each other consistently.
            var command142 = new Hart6.Device3051Smv.Command142();
            this.SendAndRead(command142);
            CheckResponseCode(command142.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command142.StatusCode;
            highAlarmValue = command142.UpperAlarmLevel;
            lowAlarmValue = command142.LowerAlarmLevel;
            highSaturationValue = command142.UpperSaturationLevel;
            lowSaturationValue = command142.LowerSaturationLevel;
        }

        public void SetAlarmAndSaturationLevels(float highAlarmValue, float lowAlarmValue, float highSaturationValue, float lowSaturationValue)
        {
            // The four levels are set through named builder calls, so their order in the chain
            // does not depend on the parameter order of this method.
            var command143 =
                new Hart6.Device3051Smv.Command143Builder().UpperAlarmLevel(highAlarmValue).LowerAlarmLevel(
                    lowAlarmValue).UpperSaturationLevel(highSaturationValue).LowerSaturationLevel(lowSaturationValue).
                    Build();
            this.SendAndRead(command143);
            // Every code the device uses to reject the level ordering or the range limits is
            // turned into its own exception before the shared check, so DeviceStatus changes only
            // when the levels are accepted.
            switch (command143.ResponseCode)
            {
                /* Alarm values out of change order     
                 * Command not executed, due to:
                 * Upper Alarm < = Lower Alarm
                 * Lower Alarm < = Upper Sat
                 * Upper Sat < = Lower Sat
                 */
                case 9:
                   throw new EntityRef.CommunicationException(EntityRef.CommunicationError.OutOfChangeOrder, this.LastCommand);

                /* Upper Alarm < = Upper Satur.
                 * Command not executed, due to:
                 * Upper Alarm < = Upper Sat
                 */
                case 10:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.UpperAlarmHigherEqualToUpperSatur, this.LastCommand);

                /* Lower Alarm less than or = Lower Sat.
                 * Command not executed, due to:
                 * Upper Alarm < = Upper Sat
                 */
                case 11:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.LowerAlarmLessThanEqualToLowerSat, this.LastCommand);

                /* Satur. Values less than or = Min
                 * Command not executed, due to:
                 * Lower Satur. < = Lower PV Ran
                 */
                case 12:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.SaturValueLessThanEqualToMin, this.LastCommand);

                /* Command Not Allowed in PT Mode */
                case 13:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.CommandNotAllowedInPTMode, this.LastCommand);

                /* spare */
                case 15:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.Spare, this.LastCommand);

                /* Exceed Lower or Upper Range Limit
                 * In the case of Liquid/Gas Flow Meter - command fails because Upper Alarm value exceeds Upper Range Limit
                 * or Saturation value exceeds upper/lower Range Limit or Lower Alarm value exceeds Lower Range Limit
                 */
                case 28:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.ExceedLowerOrUpperRangeLimit, this.LastCommand);

                /* Failure by 1st Attemp
                 * Update Fail or Write Protect
                 */
                case 29:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.FailureBy1stAttemp, this.LastCommand);

                // Any code not listed above, such as 14, falls through to the shared check and is
                // mapped there.
                default:
                    CheckResponseCode(command143.ResponseCode);
                    this.DeviceStatus = (EntityRef.StatusCodes)command143.StatusCode;
                    break;
            }
        }

        /// <summary>
        /// Turns code 2 into DeviceSpecificCommandNotAllowed and passes every other code to the
        /// CheckResponseCode override; the two model-string methods use it.
        /// </summary>
        private void CommonCheckResponceCodeModel(byte responceCode)
        {
            if (responceCode == 2) /* Device Specific Command Not Allowed In Protection Mode */
             {
                 throw new EntityRef.CommunicationException(EntityRef.CommunicationError.DeviceSpecificCommandNotAllowed, this.LastCommand);
             }

             CheckResponseCode(responceCode);
        }

        /// <summary>
        /// Gets the model number string.
        /// </summary>
        /// <param name="stringToRead">The string to read.</param>
        /// <returns></returns>
        /// <exception cref="EntityRef.CommunicationException"></exception>
        public string GetModelNumberString(EntityRef.ModelStringSelect stringToRead)
        {
            // The selector is narrowed to a byte and chooses which model string the device
            // returns.
            var response = new Hart6.Device3051Smv.Command148((byte)stringToRead);
            this.SendAndRead(response);
            this.CommonCheckResponceCodeModel(response.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)response.StatusCode;
            return response.ModelString;
        }

        /// <summary>
        /// Sets the model number string.
        /// </summary>
        /// <param name="stringToWrite">The string to write.</param>
        /// <param name="model">The model.</param>
        public void SetModelNumberString(EntityRef.ModelStringSelect stringToWrite, String model)
        {
            // The null check runs before any command is built, so a null model causes no device
            // traffic.
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            var command = new Hart6.Device3051Smv.Command149((byte)stringToWrite, model);
            this.SendAndRead(command);
            this.CommonCheckResponceCodeModel(command.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command.StatusCode;
        }

        /// <summary>
        /// Gets the totalizer information.
        /// </summary>
        /// <param name="totalizerMode">The totalizer mode.</param>
        /// <param name="totalizerParameter">The totalizer parameter.</param>
        /// <param name="totalizerMaximum">The totalizer maximum.</param>
        /// <param name="totalizerUnits">The totalizer units.</param>
        public void GetTotalizerInformation(out EntityRef.SwitchState totalizerMode, out EntityRef.FlowSelect totalizerParameter, out float totalizerMaximum, ref EntityRef.UnitsCode totalizerUnits)
        {
            // The mode, the totalizer parameter and the maximum come back as out values, while the
            // units are written into the caller's UnitsCode through its Unit member, which is why
            // that argument is passed by ref.
            var response = new Hart6.Device3051Smv.Command164();
            this.SendAndRead(response);
            CheckResponseCode(response.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)response.StatusCode;
            totalizerMode = (EntityRef.SwitchState)response.TotalizerMode;
            totalizerParameter = (EntityRef.FlowSelect)response.TotalizerParameter;
            totalizerMaximum = response.TotalizerMaximumValue;
            totalizerUnits.Unit = response.TotalizerUnits;
        }

        /// <summary>
        /// Like the model helper, it maps code 2 before the shared check, but it raises
        /// InvalidSelection; the totalizer, flow-output and runtime-configuration methods use it.
        /// </summary>
        private void CommonCheckResponseCode2(Byte responseCode)
        {
            if (responseCode == 2) /* Device Specific Command Not Allowed In Protection Mode */
            {
                throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InvalidSelection, this.LastCommand);
            }

            CheckResponseCode(responseCode);
        }

        /// <summary>
        /// Controls the totalizer.
        /// </summary>
        /// <param name="totalizerControl">The totalizer control.</param>
        public void ControlTotalizer(EntityRef.TotalFlowControl totalizerControl)
        {
            // The control value is narrowed to a byte, and code 2 is reported as InvalidSelection
            // by the helper.
            var command165 = new Hart6.Device3051Smv.Command165((byte)totalizerControl);
            this.SendAndRead(command165);
            CommonCheckResponseCode2(command165.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command165.StatusCode;
        }

        /// <summary>
        /// Sets the totalizer parameter.
        /// </summary>
        /// <param name="totalizerParameter">The totalizer parameter.</param>
        /// <exception cref="EntityRef.CommunicationException"></exception>
        public void SetTotalizerParameter(EntityRef.FlowSelect totalizerParameter)
        {
            var command166 = new Hart6.Device3051Smv.Command166((byte)totalizerParameter);
            this.SendAndRead(command166);

            // Codes 67, 68 and 69 are matched exactly here. A code that has bit 64 set but is not
            // one of these three goes on to the bitmask tests in the CheckResponseCode override.
            switch (command166.ResponseCode)
            {
                case 67:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InTotalizingState, this.LastCommand);
                case 68:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.SeeManual, this.LastCommand);
                case 69:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.TotInResetState, this.LastCommand);
                default:
                    CommonCheckResponseCode2(command166.ResponseCode);
                    this.DeviceStatus = (EntityRef.StatusCodes)command166.StatusCode;
                    break;
            }
        }

        /// <summary>
        /// Every call first resets WarningCode to NoWarning, so a warning survives only in methods
        /// that set it on a branch that skips this check. Code 64 on its own means the device does
        /// not implement the command.
        /// </summary>
        protected override void CheckResponseCode(int code)
        {
            /* Support for extended codes */
            this.WarningCode = EntityRef.CommunicationWarning.NoWarning;
            if (code == 64)       /* Not implemented on this device */
            {
                throw new EntityRef.CommunicationException(EntityRef.CommunicationError.NotImplOnThisDevice, this.LastCommand);
            }

            // Every code except exactly 64 is passed to the base check first; the extended-code
            // tests below run only if the base check returns without throwing.
            base.CheckResponseCode(code);
            // Bit 64 marks an extended code, and the tests after it check which lower bits are set
            // as well.
            if ((code & 64) != 0)
            {
                // The reset state is tested first; for example 75 (64+8+2+1) matches 72 here and
                // raises InResetState, even though it would also match 67.
                if ((code & 72) == 72)
                {
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InResetState, this.LastCommand);
                }

                // For example 71 (64+4+2+1) gives 71 & 67 = 67 and raises InTotalizingState, so it
                // never reaches the test for 70.
                if ((code & 67) == 67)
                {
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InTotalizingState, this.LastCommand);
                }

                // Only a code that contains bits 64, 4 and 2 but not bit 1 or bit 8 gets this far,
                // for example 70 itself.
                if ((code & 70) == 70)
                {
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.WTotalizingState, this.LastCommand);
                }
            }
        }

        /// <summary>
        /// Sets the totalizer maximum.
        /// </summary>
        /// <param name="value">Totalizer Maximum value</param>
        /// <param name="units">Totalizer Engineering Units code</param>
        public void SetTotalizerMaximum(float value, EntityRef.UnitsCode units)
        {
            // Only the Unit member of units is sent with the value.
            var command167 = new Hart6.Device3051Smv.Command167(value, units.Unit);
            this.SendAndRead(command167);
            switch (command167.ResponseCode)
            {
                // Code 30 is accepted as a warning rather than an error; execution continues to
                // the DeviceStatus update.
                case 30:
                    this.WarningCode = EntityRef.CommunicationWarning.OutOfRangeWrnGeneric;
                    break;

                // In this command 68 means invalid units, while in the totalizer parameter and
                // flow output commands the same number means see manual.
                case 68:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InvalidUnits, this.LastCommand);
                
                default:
                    this.CommonCheckResponseCode34(command167.ResponseCode);
                    break;
            }

            // DeviceStatus is updated after a warning as well as after a clean reply, and is
            // skipped only when an exception is thrown.
            this.DeviceStatus = (EntityRef.StatusCodes)command167.StatusCode;
        }

        /// <summary>
        /// Gets the flow output configuration.
        /// </summary>
        /// <param name="flowOutput">Flow output selection</param>
        /// <param name="lowFlowCutoffUnits">Low Flow Cut Off Engineering Unit Code</param>
        /// <param name="lowFlowCutoffPoint">Low Flow Cut Off value</param>
        public virtual void GetFlowOutputConfiguration(out EntityRef.FlowOutput flowOutput, out EntityRef.PressureUnit lowFlowCutoffUnits, out float lowFlowCutoffPoint)
        {
            // Reads the flow output selection, the low-flow cutoff unit and the cutoff value from
            // one command 168 reply; the method is virtual so that a derived device class can
            // substitute its own read.
            var command168 = new Hart6.Device3051Smv.Command168();
            this.SendAndRead(command168);
            CheckResponseCode(command168.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command168.StatusCode;
            flowOutput = (EntityRef.FlowOutput)command168.FlowOutputSelection;
            lowFlowCutoffUnits = (EntityRef.PressureUnit)command168.LowFlowCutoffUnits;
            lowFlowCutoffPoint = command168.LowFlowCutoffPoint;
        }

        /// <summary>
        /// Sets the flow output.
        /// </summary>
        /// <param name="flowOutput">The flow output.</param>
        public void SetFlowOutputParameter(EntityRef.FlowOutput flowOutput)
        {
            var command169 = new Hart6.Device3051Smv.Command169((byte)flowOutput);
            this.SendAndRead(command169);
            // The command-specific codes 70, 67 and 68 are matched exactly.
            switch (command169.ResponseCode)
            {
                case 70:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.WTotalizingState, LastCommand);
                case 67:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InTotalizingState, LastCommand);
                case 68:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.SeeManual, LastCommand);
            }

            // Any other code still goes through the Protection Mode check and the shared checks.
            CommonCheckResponseCode2(command169.ResponseCode);
            DeviceStatus = (EntityRef.StatusCodes)command169.StatusCode;
        }

        /// <summary>
        /// Sets the low flow cutoff.
        /// </summary>
        /// <param name="units">Low Flow Cut Off Engineering Unit Code</param>
        /// <param name="cutOffPoint">Low Flow Cut Off value</param>
        public void SetLowFlowCutoffPoint(EntityRef.PressureUnit units, float cutOffPoint)
        {
            // The command constructor takes the value before the unit, the reverse of this
            // method's parameter order.
            var command170 = new Hart6.Device3051Smv.Command170(cutOffPoint, (byte)units);
            this.SendAndRead(command170);
            // Code 8 means the device already held this data; it only sets a duplicate-data
            // warning and is not treated as an error.
            if (command170.ResponseCode == 8)
            {
                this.WarningCode = EntityRef.CommunicationWarning.CmdDataDuplicateWrnGeneric;
            }
            else
            {
                this.CommonCheckResponseCode34(command170.ResponseCode);
            }

            this.DeviceStatus = (EntityRef.StatusCodes)command170.StatusCode;
        }

        /// <summary>
        /// Gets the fixed process temperature mode.
        /// </summary>
        /// <param name="temperatureMode">Fixed Process Temperature Mode</param>
        /// <param name="temperatureUnits">Fixed Temperature Engineering Unit Code</param>
        /// <param name="fixedTemperature">Fixed Process Temperature Value</param>
        public virtual void GetFixedProcessTemperatureInformation(out EntityRef.FixedTemperatureMode temperatureMode, out EntityRef.TemperatureUnit temperatureUnits, out float fixedTemperature)
        {
            // Reads the fixed-temperature mode, unit and value from one command 172 reply; the
            // method is virtual like the other configuration getters.
            var command172 = new Hart6.Device3051Smv.Command172();
            this.SendAndRead(command172);
            CheckResponseCode(command172.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command172.StatusCode;
            temperatureMode = (EntityRef.FixedTemperatureMode)command172.FixedProcessTemperatureMode;
            temperatureUnits = (EntityRef.TemperatureUnit)command172.FixedProcessTemperatureUnits;
            fixedTemperature = command172.FixedProcessTemperatureValue;
        }

        /// <summary>
        /// Sets the fixed process temperature mode.
        /// </summary>
        /// <param name="mode">Fixed Process Temperature Mode</param>
        /// <param name="units">Fixed Temperature Engineering Unit Code</param>
        /// <param name="value">Fixed Process Temperature Value</param>
        public void SetFixedProcessTemperatureMode(EntityRef.FixedTemperatureMode mode, EntityRef.TemperatureUnit units, float value)
        {
            var command173 = new Hart6.Device3051Smv.Command173((byte)mode, (byte)units, value);
            this.SendAndRead(command173);
            switch (command173.ResponseCode)
            {
                // In this command code 2 is reported as an invalid mode selection, not as the
                // protection-mode or invalid-selection meanings used elsewhere.
                case 2:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InvalidPressModeSelection, this.LastCommand);
                // Code 30 is kept as a warning that a limit was applied, and the method returns
                // normally.
                case 30:
                    this.WarningCode = EntityRef.CommunicationWarning.OutOfRangeWrnTakenLoLim;
                    break;

                default:
                     this.CommonCheckResponseCode34(command173.ResponseCode);
                    break;
            }

            this.DeviceStatus = (EntityRef.StatusCodes)command173.StatusCode;
        }
        /// <summary>
        /// Sets the process temperature sensor limits.
        /// </summary>
        /// <param name="units">Process Temperature Sensor Engineering Units Code</param>
        /// <param name="upperLimit">Process Temperature Upper Sensor Limit</param>
        /// <param name="lowerLimit">Process Temperature Lower Sensor Limit</param>
        public void SetProcessTemperatureSensorLimits(EntityRef.TemperatureUnit units, float lowerLimit, float upperLimit)
        {
            // The command constructor takes the upper limit before the lower, the reverse of this
            // method's parameter order.
            var command174 = new Hart6.Device3051Smv.Command174((byte)units, upperLimit, lowerLimit);
            this.SendAndRead(command174);

            // The default branch calls CheckResponseCode directly rather than the shared helper
            // used by the other setters, so any code not listed here goes through the override,
            // including its bit-64 tests.
            switch (command174.ResponseCode)
            {
                case 10:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.ProcSensormAxLimitLowerThanProcSensorMin, this.LastCommand);
                case 11: 
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.ProcSensormAxLimitGreatherThanMax, this.LastCommand);
                case 15:
	                throw new EntityRef.CommunicationException(EntityRef.CommunicationError.Spare, this.LastCommand);
                case 29:
			        throw new EntityRef.CommunicationException(EntityRef.CommunicationError.ValueUsedForMinimFieldIsOutofLim, this.LastCommand);
                // Code 30 is treated as a warning; the method goes on to update DeviceStatus.
                case 30: 
                    this.WarningCode = EntityRef.CommunicationWarning.OutOfRangeWrnTvcEqualsProcSensor;
                    break;
                default:
                    CheckResponseCode(command174.ResponseCode);
                    break;
            }

            this.DeviceStatus = (EntityRef.StatusCodes)command174.StatusCode;
        }

        /// <summary>
        /// Gets the atmospheric pressure configuration value.
        /// </summary>
        /// <param name="units">Atmospheric Pressure Engineering Unit Code</param>
        /// <returns>Atmospheric Pressure Value</returns>
        public float GetAtmosphericPressureConfigurationValue(out EntityRef.PressureUnit units)
        {
            // The pressure is the return value and the unit comes back through the out parameter,
            // both taken from one command 177 reply.
            var command177 = new Hart6.Device3051Smv.Command177();
            this.SendAndRead(command177);
            CheckResponseCode(command177.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command177.StatusCode;
            units = (EntityRef.PressureUnit)command177.PressureUnits;
            return command177.AtmosphericPressure;
        }

        /// <summary>
        /// Sets the atmospheric pressure configuration value.
        /// </summary>
        /// <param name="units">Atmospheric Pressure Engineering Unit Code</param>
        /// <param name="pressure">Atmospheric Pressure Value</param>
        public void SetAtmosphericPressureConfigurationValue(EntityRef.PressureUnit units, float pressure)
        {
            // The value is passed first and the unit second, narrowed to a byte.
            var command178 = new Hart6.Device3051Smv.Command178(pressure, (byte)units);
            this.SendAndRead(command178);

            this.CommonCheckResponseCode34(command178.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command178.StatusCode;
        }

        /// <summary>
        /// Gets the flow intermediate values.
        /// </summary>
        /// <param name="gasExpansionFactor">The gas expansion factor.</param>
        /// <param name="reynoldsNumber">The reynolds number.</param>
        /// <param name="thermalExpansionEffects">The thermal expansion effects.</param>
        /// <param name="density">The density.</param>
        /// <param name="dischargeCoefficient">The discharge coefficient.</param>
        /// <param name="viscosity">The viscosity.</param>
        /// <param name="enthalpy">The enthalpy.</param>
        public virtual void GetFlowIntermediateValues(out float gasExpansionFactor, out float reynoldsNumber, out float thermalExpansionEffects, out float density, out float dischargeCoefficient, out float viscosity, out float enthalpy)
        {
            // All seven intermediate flow values come from a single command 179 reply.
            var command179 = new Hart6.Device3051Smv.Command179();
            this.SendAndRead(command179);
            CheckResponseCode(command179.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command179.StatusCode;
            gasExpansionFactor = command179.GasExpansionFactor;
            reynoldsNumber = command179.ReynoldsNumber;
            thermalExpansionEffects = command179.NThermalExpansionEffects;
            density = command179.Density;
            dischargeCoefficient = command179.DischargeCoefficient;
            viscosity = command179.Viscosity;
            enthalpy = command179.Enthalpy;
        }

        public void GetFlowConfigurationInformation(out Int32 fluidId, out float innerDiameter)
        {
            // Reads the fluid identifier and the flow tube inner diameter from one command 181
            // reply.
            var command181 = new Hart6.Device3051Smv.Command181();
            SendAndRead(command181);
            CheckResponseCode(command181.ResponseCode);
            DeviceStatus = (EntityRef.StatusCodes)command181.StatusCode;
            fluidId = command181.FluidId;
            innerDiameter = command181.FlowTubeInnerDiameter;
        }

        public string GetCustomUnits(EntityRef.DeviceVariableCode deviceVariable, ref EntityRef.UnitsCode unitCode, out float scalingFactor)
        {
            // The device variable selects which custom unit is returned; the reference unit is
            // written into the caller's UnitsCode through its Unit member, while the scaling
            // factor and the unit name come back directly.
            var command186 = new Hart6.Device3051Smv.Command186((byte)deviceVariable);
            this.SendAndRead(command186);

            this.CommonCheckResponseCode234Dv(command186.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command186.StatusCode;

            unitCode.Unit = command186.ReferenceUnit;
            scalingFactor = command186.ScalingFactor;
            return command186.UnitString;
        }

        /// <summary>
        /// Sets the custom units.
        /// </summary>
        /// <param name="deviceVariable">Device Variable Request Code</param>
        /// <param name="unitsCode">Engineering Unit Code</param>
        /// <param name="scalingFactor">Engineering Unit Scaling Factor</param>
        /// <param name="unitName">Engineering Unit Name</param>
        public void SetCustomUnits(EntityRef.DeviceVariableCode deviceVariable, EntityRef.UnitsCode unitsCode, float scalingFactor, String unitName)
        {
            // Device variable, reference unit, scaling factor and unit name are all set through
            // the builder before Build.
            var command187 = new Hart6.Device3051Smv.Command187Builder().DeviceVariable((byte)deviceVariable)
                                  .ReferenceUnit(unitsCode.Unit)
                                  .ScalingFactor(scalingFactor)
                                  .UnitString(unitName)
                                  .Build();
            this.SendAndRead(command187);

            switch (command187.ResponseCode)
            {
                // Code 113 means the unit name was not recognised; it is kept as a warning, so the
                // call still counts as accepted and DeviceStatus is updated.
                case 113: /* EU name not recognized */
                    this.WarningCode = EntityRef.CommunicationWarning.CmdDataInvalidWrnGeneric;
                    break;
                default:
                    this.CommonCheckResponseCode234Dv(command187.ResponseCode);
                    break;
            }

            this.DeviceStatus = (EntityRef.StatusCodes)command187.StatusCode;
        }

        public void GetFlowConfigurationData(out EntityRef.FlowSpSensorRequired spSensor, out EntityRef.EnergyFlowAllow energyFlowAllow, out float massFlowUpperSensorLimit, out float volumeFlowUpperSensorLimit, out float energyFlowUpperSensorLimit, out float referenceDensity, out float nominalAbsolutePressure, out float flowMinimumRangeSpan, out float energyFlowMinimumRangeSpan)
        {
            // All nine flow configuration values come from one command 203 reply; the two leading
            // codes are cast to their enums and the limits and spans are floats.
            var c203 = new Hart6.Device3051Smv.Command203();
            this.SendAndRead(c203);

            this.CheckResponseCode(c203.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)c203.StatusCode;
            spSensor = (EntityRef.FlowSpSensorRequired)c203.SpSensorRequired;
            energyFlowAllow = (EntityRef.EnergyFlowAllow)c203.EnergyFlowAllowed;
            massFlowUpperSensorLimit = c203.MassFlowUpperSensorLimit;
            volumeFlowUpperSensorLimit = c203.VolumeFlowUpperSensorLimit;
            energyFlowUpperSensorLimit = c203.EnergyFlowUpperSensorLimit;
            referenceDensity = c203.ReferenceDensity;
            nominalAbsolutePressure = c203.NominalAbsolutePressure;
            flowMinimumRangeSpan = c203.FlowOutputMinimumRangeSpan;
            energyFlowMinimumRangeSpan = c203.EnergyFlowMinimumRangeSpan;
        }

        public void SetFlowConfigurationData(EntityRef.FlowSpSensorRequired spSensor, EntityRef.EnergyFlowAllow energyFlowAllow, float massFlowUpperSensorLimit, float volumeFlowUpperSensorLimit, float energyFlowUpperSensorLimit, float referenceDensity, float nominalAbsolutePressure, float flowMinimumRangeSpan, float energyFlowMinimumRangeSpan)
        {
            // The sensor requirement and energy-flow flag go to the builder's constructor, and the
            // seven limits and spans are added through named calls.
            var command204 = new Hart6.Device3051Smv.Command204Builder((byte)spSensor, (byte)energyFlowAllow).MassFlowUpperSensorLimit(massFlowUpperSensorLimit).VolumeFlowUpperSensorLimit(volumeFlowUpperSensorLimit).EnergyFlowUpperSensorLimit(energyFlowUpperSensorLimit).ReferenceDensity(referenceDensity).NominalAbsolutePressure(nominalAbsolutePressure).FlowOutputMinimumRangeSpan(flowMinimumRangeSpan).EnergyFlowMinimumRangeSpan(energyFlowMinimumRangeSpan).Build();
            this.SendAndRead(command204);

            // Code 4 raises PassedParameterTooSmall with its own message before the helper runs,
            // so the helper never sees it.
            if (command204.ResponseCode == 4)       /* Flow Tube Range Lower Than Current Configuration */
            {
                throw new EntityRef.CommunicationException("Passed Parameter Too Small  (Reference Density, nominal AP, or any USL)", EntityRef.CommunicationError.PassedParameterTooSmall, this.LastCommand);
            }
            this.CommonCheckResponseCode2(command204.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command204.StatusCode;

        }

        public Byte[] ReadRuntimeFlowConfigurationData(Int16 blockId)
        {
            // The block identifier is narrowed to a byte, so with the default unchecked conversion
            // 300 would select block 44.
            var command205 = new Hart6.Device3051Smv.Command205((Byte)blockId);
            this.SendAndRead(command205);
            this.CommonCheckResponseCode2(command205.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command205.StatusCode;
            // The result is the raw reply bytes starting at offset 11, and the count is the byte
            // at offset 7 minus 3; for example a value of 31 there gives 28 bytes. A value below 3
            // gives a negative count, which Take treats as an empty result.
            return command205.Response.Skip(11).Take(command205.Response[7] - 3).ToArray();
        }

        public void WriteRuntimeFlowConfigurationData(Int16 blockId, IList<Byte> data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // The length is checked before any command is built, so a wrong-sized list causes no
            // device traffic.
            if (data.Count != FlowConfidDataLength)
            {
                throw new ArgumentException("Incorrect length", "data");
            }

            var command206 = new Hart6.Device3051Smv.Command206((Byte)blockId);
            // The payload is copied into the request buffer starting at offset 9, after the
            // command has been constructed and before it is sent.
            for (int i = 0; i < FlowConfidDataLength; ++i)
            {
                command206.Request[9 + i] = data[i];
            }

            this.SendAndRead(command206);
            this.CommonCheckResponseCode2(command206.ResponseCode);
            this.DeviceStatus = (EntityRef.StatusCodes)command206.StatusCode;
        }

        internal void WriteTransactionTable(Int16 page, Int16 index, Byte[] data)
        {
            // The inherited DeviceIdentificationNumber is supplied as the password for the
            // transaction table write.
            var command247 = new Hart6.Device3051Smv.Command247Builder((Byte)page, (Byte)index, data).Password(this.DeviceIdentificationNumber).Build();
            this.SendAndRead(command247);

            // Codes 2, 12 and 65 get write-table-specific exceptions; all other codes go to the
            // shared helper, and DeviceStatus is updated only on that path.
            switch (command247.ResponseCode)
            {
                case 2:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.WriteProtect, this.LastCommand);
                case 12:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.CommandNotAllowedInPTMode, this.LastCommand);
                case 65:
                    throw new EntityRef.CommunicationException(EntityRef.CommunicationError.InhibitedDueNotSelectedInProg, this.LastCommand);
                default:
                    CommonCheckResponseCode34(command247.ResponseCode);
                    this.DeviceStatus = (EntityRef.StatusCodes)command247.StatusCode;
                    break;
            }
        }

        public void SetDeviceNumber(int number)
        {
            // Packs the number big-endian into three bytes, keeping only the low 24 bits; for
            // example 0x012345 gives {0x01, 0x23, 0x45}, and 0x01020304 gives {0x02, 0x03, 0x04}.
            Byte[] data = { (Byte)(number >> 16), (Byte)((number >> 8) & 0xff), (Byte)(number & 0xff)};

            // The device number is stored at page 0, index 12 of the transaction table.
            this.WriteTransactionTable(0, 12, data);
            // The modem's DeviceId changes only after the table write has returned without
            // throwing, so a rejected write leaves the modem addressing the old number.
            this.modem.DeviceId = number;
        }

        /// <summary>
        /// A nested selector enum whose single member, Density, has the value 0.
        /// </summary>
        public enum AuxiliaryMeasurementSelect
        {
            Density = 0
        }
    }
}
