/*
 * Converts a Device3051SMV's configuration to and from a DeviceXML object. ToXmlObject runs the
 * base conversion, then builds new DeviceSetting and Variables sections; a chain of Save methods
 * fills them by copying each device parameter into an XML field and its Specified flag through
 * HelperConverter.Fill. ToAppObject checks deviceXml, runs the base conversion, then calls the
 * matching Get methods. Each Get method skips an absent XML element and passes every XML value,
 * with its Specified flag, to HelperConverter.FillDev for the matching device parameter. Both
 * directions share the device and deviceXml references set in the constructor, and SaveEnergy also
 * reads fluid data from the base class's paramsConvert.
 */
using System;
using System.Globalization;
using Velledex.Common.ConfigLogic;
using Velledex.EA.Entities;

namespace Velledex.Common.Convert
{
    /// <summary>
    /// Converter for DEVICE
    /// </summary>
    internal sealed class DeviceConverter : BaseConvert
    {
        #region Private Field

        /// <summary>
        /// Device XML
        /// </summary>
        private readonly DeviceXML deviceXml;

        /// <summary>
        /// Device
        /// </summary>
        private readonly Device3051SMV device;

        #endregion Private Field

        #region Construtor

        /// <summary>
        /// Initializes a new instance of the DeviceConverter class.
        /// </summary>
        /// <param name="paramsConvert">Object contains all parameters for the converter</param>
        internal DeviceConverter(ParamsConvert paramsConvert)
            : base(paramsConvert)
        {
            // Both fields are set once here and used by every Save and Get method. ToAppObject
            // checks deviceXml for null before using it, while ToXmlObject and every use of device
            // rely on the caller having supplied non-null objects in ParamsConvert.
            this.device = paramsConvert.Device;
            this.deviceXml = paramsConvert.DeviceXML;
        }

        #endregion Construtor

        #region Public methods

        /// <summary>
        /// Convert from Device object to DeviceXML object
        /// </summary>
        public override void ToXmlObject()
        {
            // The base conversion runs first, before this class writes its own DeviceSetting and
            // Variables sections into deviceXml.
            base.ToXmlObject();

            // SaveDeviceSetting and SaveVariables each replace their whole section of deviceXml
            // with a newly built object, so anything already held in those sections is discarded,
            // not merged.
            this.SaveDeviceSetting();
            this.SaveVariables();
        }

        /// <summary>
        /// Convert from DeviceXML object to Device object
        /// </summary>
        public override void ToAppObject()
        {
            // Checked before the base call, so a missing XML object fails at once with
            // ArgumentNullException instead of a null dereference deep inside one of the Get
            // methods.
            if (this.deviceXml == null)
            {
                throw new ArgumentNullException("deviceXml");
            }

            base.ToAppObject();

            // Device settings are applied before variables. Errors in the device-setting pass come
            // out as ConfigFileException from GetDeviceSetting, while errors in GetVariables
            // propagate with their original exception type.
            this.GetDeviceSetting();
            this.GetVariables();
        }

        #endregion Public methods

        #region Private methods

        #region Private Methods

        #region Device Setting

        /// <summary>
        /// Save device setting data from Device to DeviceXML object
        /// </summary>
        private void SaveDeviceSetting()
        {
            // Created before the Save calls below because each of them assigns its finished
            // element into this DeviceSetting and would fail if it were null.
            this.deviceXml.DeviceSetting = new DeviceSetting();

            this.SaveIdentification();
            this.SaveAlarm();
            this.SaveVariableMapping();
            this.SaveLcd();
            this.SaveCommSetup();
            this.SaveMaterials();
        }

        /// <summary>
        /// Convert data from DeviceXML to Device object
        /// </summary>
        private void GetDeviceSetting()
        {
            // A file without a DeviceSetting section leaves all identification, alarm, mapping,
            // LCD, communication and material parameters on the device exactly as they were.
            if (this.deviceXml.DeviceSetting == null)
            {
                return;
            }

            try
            {
                // The sections are read in the same order SaveDeviceSetting writes them. A missing
                // child element only skips that one section, and the remaining sections are still
                // applied.
                this.GetIdentification();
                this.GetAlarm();
                this.GetVariableMapping();
                this.GetLcd();
                this.GetCommSetup();
                this.GetMaterials();
            }
            catch (Exception ex)
            {
                // Only the message is carried into the new exception; the original exception type,
                // inner exception and stack trace are not attached to it.
                throw new ConfigFileException(ex.Message);
            }
        }

        #region Identification

        /// <summary>
        /// Convert identification from Device to DeviceXML object
        /// </summary>
        private void SaveIdentification()
        {
            var identification = new Identification();

            // Each Fill call passes the XML field and its Specified flag by reference, so the
            // helper can write both from the device value in a single call.
            HelperConverter.Fill(this.device.Tag.Value, ref identification.Tag, ref identification.TagSpecified);

            HelperConverter.Fill(this.device.LongTag.Value, ref identification.LongTag, ref identification.LongTagSpecified);

            // GetValueOrDefault turns a missing serial number into 0 before the helper sees it,
            // and no separate presence flag is passed, so Fill receives only the integer.
            HelperConverter.Fill<int>(this.device.IdentificationTransmitterSerialNumber.Value.GetValueOrDefault(), ref identification.TransmitterSerialNumber, ref identification.TransmitterSerialNumberSpecified);

            HelperConverter.Fill(this.device.IdentificationModelNumber1.Value, ref identification.ModelNumber1, ref identification.ModelNumber1Specified);

            HelperConverter.Fill(this.device.IdentificationModelNumber2.Value, ref identification.ModelNumber2, ref identification.ModelNumber2Specified);

            HelperConverter.Fill(this.device.IdentificationModelNumber3.Value, ref identification.ModelNumber3, ref identification.ModelNumber3Specified);

            HelperConverter.Fill(this.device.IdentificationModelNumber4.Value, ref identification.ModelNumber4, ref identification.ModelNumber4Specified);

            HelperConverter.Fill(this.device.IdentificationMessage.Value, ref identification.Message, ref identification.MessageSpecified);

            HelperConverter.Fill(this.device.IdentificationDescriptor.Value, ref identification.Description, ref identification.DescriptionSpecified);

            // The date is written only when the device has one; otherwise Date stays unset and
            // DateSpecified stays false, and a later load resets the device date.
            if (this.device.IdentificationDate.Value != null)
            {
                // The invariant "d" format produces month/day/year, e.g. 14 March 2021 becomes
                // 03/14/2021, and GetIdentification parses it back with the same invariant
                // culture, so the text reads the same whatever the machine's regional settings.
                identification.Date = this.device.IdentificationDate.Value.Value.ToString("d", CultureInfo.InvariantCulture);
                identification.DateSpecified = true;
            }

            this.deviceXml.DeviceSetting.Identification = identification;
        }

        /// <summary>
        /// Convert identification from DeviceXML to Device object
        /// </summary>
        private void GetIdentification()
        {
            // Without an Identification element, the identification parameters, the date included,
            // stay untouched. The date is reset only when the element exists but carries no date.
            if (this.deviceXml.DeviceSetting.Identification == null)
            {
                return;
            }

            var identification = this.deviceXml.DeviceSetting.Identification;

            // Each FillDev call hands the helper the device parameter, the XML value and that
            // value's Specified flag, field by field in the order below.
            HelperConverter.FillDev<string>(this.device.Tag, identification.Tag, identification.TagSpecified);

            HelperConverter.FillDev<string>(this.device.LongTag, identification.LongTag, identification.LongTagSpecified);

            // The serial number is passed as int? to match the type of the device parameter.
            HelperConverter.FillDev<int?>(this.device.IdentificationTransmitterSerialNumber, identification.TransmitterSerialNumber, identification.TransmitterSerialNumberSpecified);

            HelperConverter.FillDev<string>(this.device.IdentificationModelNumber1, identification.ModelNumber1, identification.ModelNumber1Specified);

            HelperConverter.FillDev<string>(this.device.IdentificationModelNumber2, identification.ModelNumber2, identification.ModelNumber2Specified);

            HelperConverter.FillDev<string>(this.device.IdentificationModelNumber3, identification.ModelNumber3, identification.ModelNumber3Specified);

            HelperConverter.FillDev<string>(this.device.IdentificationModelNumber4, identification.ModelNumber4, identification.ModelNumber4Specified);

            HelperConverter.FillDev<string>(this.device.IdentificationDescriptor, identification.Description, identification.DescriptionSpecified);

            HelperConverter.FillDev<string>(this.device.IdentificationMessage, identification.Message, identification.MessageSpecified);

            // The date does not go through FillDev because it must be parsed from text first and,
            // while offline, its first value has to be recorded.
            if (identification.DateSpecified)
            {
                // ToDateTime throws FormatException for text that is not a valid invariant-culture
                // date; the try block in GetDeviceSetting turns that into ConfigFileException.
                DateTime date = System.Convert.ToDateTime(identification.Date, CultureInfo.InvariantCulture);
                // The online check reads the shared Device3051SMV.Instance, not this converter's
                // device field, to choose between the two update paths below.
                if (!Device3051SMV.Instance.IsOnline)
                {
                    // OldValue is set only when it has no value yet, so loading several files in a
                    // row keeps the first recorded date as the baseline instead of overwriting it
                    // each time.
                    if (!this.device.IdentificationDate.OldValue.HasValue)
                    {
                        this.device.IdentificationDate.OldValue = date;
                    }

                    // Offline, the parsed date goes through SetAndModifyColor, while the online
                    // branch below assigns Value directly and leaves OldValue alone.
                    this.device.IdentificationDate.SetAndModifyColor(date);
                }
                else
                {
                    this.device.IdentificationDate.Value = date;
                }
            }
            else
            {
                // An Identification element without a date clears the device date through Reset,
                // instead of keeping whatever date the device held before.
                this.device.IdentificationDate.Reset();
            }
        }

        #endregion Identification

        #region Alarm

        /// <summary>
        /// Convert Alarm from Device to DeviceXML object
        /// </summary>
        private void SaveAlarm()
        {
            Alarm alarm = new Alarm();

            // The high and low alarm and saturation values are copied one to one, each into its
            // own XML field, independently of one another.
            HelperConverter.Fill(this.device.AlarmHighCurrent.Value, ref alarm.HighAlarm, ref alarm.HighAlarmSpecified);

            HelperConverter.Fill(this.device.AlarmLowCurrent.Value, ref alarm.LowAlarm, ref alarm.LowAlarmSpecified);

            HelperConverter.Fill(this.device.AlarmHighSaturation.Value, ref alarm.HighSaturation, ref alarm.HighSaturationSpecified);

            HelperConverter.Fill(this.device.AlarmLowSaturation.Value, ref alarm.LowSaturation, ref alarm.LowSaturationSpecified);

            this.deviceXml.DeviceSetting.Alarm = alarm;
        }

        /// <summary>
        /// Convert Alarm from DeviceXML to Device object
        /// </summary>
        private void GetAlarm()
        {
            // Like every Get method, this returns early when its XML element is missing, so the
            // corresponding device parameters keep their current values.
            if (this.deviceXml.DeviceSetting.Alarm == null)
            {
                return;
            }

            var alarm = this.deviceXml.DeviceSetting.Alarm;

            // ToNullableDouble turns the XML field into the double? that the alarm parameters hold
            // before FillDev applies it.
            HelperConverter.FillDev<double?>(this.device.AlarmHighCurrent, HelperConverter.ToNullableDouble(alarm.HighAlarm), alarm.HighAlarmSpecified);

            HelperConverter.FillDev<double?>(this.device.AlarmLowCurrent, HelperConverter.ToNullableDouble(alarm.LowAlarm), alarm.LowAlarmSpecified);

            HelperConverter.FillDev<double?>(this.device.AlarmHighSaturation, HelperConverter.ToNullableDouble(alarm.HighSaturation), alarm.HighSaturationSpecified);

            HelperConverter.FillDev<double?>(this.device.AlarmLowSaturation, HelperConverter.ToNullableDouble(alarm.LowSaturation), alarm.LowSaturationSpecified);
        }

        #endregion Alarm

        #region Variable Mapping

        /// <summary>
        /// Convert Variable Mapping from Device to DeviceXML object
        /// </summary>
        private void SaveVariableMapping()
        {
            VariableMapping variableMapping = new VariableMapping();

            // GetValueOrDefault maps a null code to 0 before the int cast, so whether the code was
            // null is passed as a separate argument; without it, a missing mapping would look the
            // same as code 0.
            HelperConverter.Fill((int)this.device.VarMapPrimary.Value.GetValueOrDefault(), ref variableMapping.PrimaryVariable, ref variableMapping.PrimaryVariableSpecified, this.device.VarMapPrimary.Value != null);

            HelperConverter.Fill((int)this.device.VarMap2.Value.GetValueOrDefault(), ref variableMapping.SecondVariable, ref variableMapping.SecondVariableSpecified, this.device.VarMap2.Value != null);

            HelperConverter.Fill((int)this.device.VarMap3.Value.GetValueOrDefault(), ref variableMapping.ThirdVariable, ref variableMapping.ThirdVariableSpecified, this.device.VarMap3.Value != null);

            HelperConverter.Fill((int)this.device.VarMap4.Value.GetValueOrDefault(), ref variableMapping.FourthVariable, ref variableMapping.FourthVariableSpecified, this.device.VarMap4.Value != null);

            this.deviceXml.DeviceSetting.VariableMapping = variableMapping;
        }

        /// <summary>
        /// Convert Variable Mapping from DeviceXML to Device object
        /// </summary>
        private void GetVariableMapping()
        {
            if (this.deviceXml.DeviceSetting.VariableMapping == null)
            {
                return;
            }

            var variableMapping = this.deviceXml.DeviceSetting.VariableMapping;

            // Casting an int to a nullable enum always gives a non-null value, even for numbers
            // that no DeviceVariableCode member names, so only the Specified flag carries absence.
            HelperConverter.FillDev<DeviceVariableCode?>(this.device.VarMapPrimary, (DeviceVariableCode?)variableMapping.PrimaryVariable, variableMapping.PrimaryVariableSpecified);

            HelperConverter.FillDev<DeviceVariableCode?>(this.device.VarMap2, (DeviceVariableCode?)variableMapping.SecondVariable, variableMapping.SecondVariableSpecified);

            HelperConverter.FillDev<DeviceVariableCode?>(this.device.VarMap3, (DeviceVariableCode?)variableMapping.ThirdVariable, variableMapping.ThirdVariableSpecified);

            HelperConverter.FillDev<DeviceVariableCode?>(this.device.VarMap4, (DeviceVariableCode?)variableMapping.FourthVariable, variableMapping.FourthVariableSpecified);
        }

        #endregion Variable Mapping

        #region LCD

        /// <summary>
        /// Convert LCD from Device to DeviceXML object
        /// </summary>
        private void SaveLcd()
        {
            LCD lcd = new LCD();

            // Bit 0 (mask 1) of the auxiliary status decides hasLcd, e.g. a status of 0x21 sets it
            // and 0x20 does not. A null status counts as having no LCD.
            bool hasLcd = this.device.AuxStatusDataStatus.Value != null && ((int)this.device.AuxStatusDataStatus.Value.Value & 1) == 1;

            // Offline, the LCD flags are written whatever the status bit says; online, a device
            // without the bit gets an LCD element with no fields filled.
            if (hasLcd || !this.device.IsOnline)
            {
                // Each bool device flag becomes 1 for true or 0 for false in the integer XML
                // field.
                HelperConverter.Fill<int>(this.device.LcdDiffPress.Value ? 1 : 0, ref lcd.DiffPress, ref lcd.DiffPressSpecified);

                HelperConverter.Fill<int>(this.device.LcdAbsolutePress.Value ? 1 : 0, ref lcd.AbsolutePress, ref lcd.AbsolutePressSpecified);

                HelperConverter.Fill<int>(this.device.LcdGagePress.Value ? 1 : 0, ref lcd.GagePress, ref lcd.GagePressSpecified);

                HelperConverter.Fill<int>(this.device.LcdProcessTemp.Value ? 1 : 0, ref lcd.ProcessTemp, ref lcd.ProcessTempSpecified);

                HelperConverter.Fill<int>(this.device.LcdModuleTemp.Value ? 1 : 0, ref lcd.ModuleTemp, ref lcd.ModuleTempSpecified);

                HelperConverter.Fill<int>(this.device.LcdFlowRate.Value ? 1 : 0, ref lcd.FlowRate, ref lcd.FlowRateSpecified);

                HelperConverter.Fill<int>(this.device.LcdEnergyRate.Value ? 1 : 0, ref lcd.EnergyRate, ref lcd.EnergyRateSpecified);

                HelperConverter.Fill<int>(this.device.LcdTotalizer.Value ? 1 : 0, ref lcd.Totalizer, ref lcd.TotalizerSpecified);

                HelperConverter.Fill<int>(this.device.LcdOutputPercent.Value ? 1 : 0, ref lcd.Output, ref lcd.OutputSpecified);
            }

            // The LCD element is attached even when nothing was filled, so the saved file still
            // has an LCD node, just with no specified fields.
            this.deviceXml.DeviceSetting.LCD = lcd;
        }

        /// <summary>
        /// Convert LCD from DeviceXML to Device object
        /// </summary>
        private void GetLcd()
        {
            if (this.deviceXml.DeviceSetting.LCD == null)
            {
                return;
            }

            var lcd = this.deviceXml.DeviceSetting.LCD;

            // Any nonzero XML value reads as true, e.g. 2 becomes true and 0 becomes false, and
            // the Specified flag goes along unchanged.
            HelperConverter.FillDev<bool>(this.device.LcdDiffPress, (lcd.DiffPress == 0) ? false : true, lcd.DiffPressSpecified);

            HelperConverter.FillDev<bool>(this.device.LcdAbsolutePress, (lcd.AbsolutePress == 0) ? false : true, lcd.AbsolutePressSpecified);

            HelperConverter.FillDev<bool>(this.device.LcdGagePress, (lcd.GagePress == 0) ? false : true, lcd.GagePressSpecified);

            HelperConverter.FillDev<bool>(this.device.LcdProcessTemp, (lcd.ProcessTemp == 0) ? false : true, lcd.ProcessTempSpecified);

            HelperConverter.FillDev<bool>(this.device.LcdModuleTemp, (lcd.ModuleTemp == 0) ? false : true, lcd.ModuleTempSpecified);

            HelperConverter.FillDev<bool>(this.device.LcdFlowRate, (lcd.FlowRate == 0) ? false : true, lcd.FlowRateSpecified);

            HelperConverter.FillDev<bool>(this.device.LcdEnergyRate, (lcd.EnergyRate == 0) ? false : true, lcd.EnergyRateSpecified);

            HelperConverter.FillDev<bool>(this.device.LcdTotalizer, (lcd.Totalizer == 0) ? false : true, lcd.TotalizerSpecified);

            HelperConverter.FillDev<bool>(this.device.LcdOutputPercent, (lcd.Output == 0) ? false : true, lcd.OutputSpecified);
        }

        #endregion LCD

        #region Communication

        /// <summary>
        /// Convert Communication from Device to DeviceXML object
        /// </summary>
        private void SaveCommSetup()
        {
            CommSetup commSetup = new CommSetup();

            // As in the variable mapping, null-ness goes as a separate argument because
            // GetValueOrDefault would otherwise turn a missing enum into 0.
            HelperConverter.Fill((int)this.device.CommBurstEnable.Value.GetValueOrDefault(), ref commSetup.BurstEnable, ref commSetup.BurstEnableSpecified, this.device.CommBurstEnable.Value != null);

            HelperConverter.Fill((int)this.device.CommBurstOption.Value.GetValueOrDefault(), ref commSetup.BurstOption, ref commSetup.BurstOptionSpecified, this.device.CommBurstOption.Value != null);

            HelperConverter.Fill((int)this.device.CommLoopMode.Value.GetValueOrDefault(), ref commSetup.LoopCurrentMode, ref commSetup.LoopCurrentModeSpecified, this.device.CommLoopMode.Value != null);

            // The polling address is already an integer, so it needs no cast, yet its null-ness is
            // still passed on its own.
            HelperConverter.Fill(this.device.CommPollingAddress.Value.GetValueOrDefault(), ref commSetup.PollingAddress, ref commSetup.PollingAddressSpecified, this.device.CommPollingAddress.Value != null);

            HelperConverter.Fill((int)this.device.CommBurstSlot0.Value.GetValueOrDefault(), ref commSetup.BurstSlot0, ref commSetup.BurstSlot0Specified, this.device.CommBurstSlot0.Value != null);

            HelperConverter.Fill((int)this.device.CommBurstSlot1.Value.GetValueOrDefault(), ref commSetup.BurstSlot1, ref commSetup.BurstSlot1Specified, this.device.CommBurstSlot1.Value != null);

            HelperConverter.Fill((int)this.device.CommBurstSlot2.Value.GetValueOrDefault(), ref commSetup.BurstSlot2, ref commSetup.BurstSlot2Specified, this.device.CommBurstSlot2.Value != null);

            HelperConverter.Fill((int)this.device.CommBurstSlot3.Value.GetValueOrDefault(), ref commSetup.BurstSlot3, ref commSetup.BurstSlot3Specified, this.device.CommBurstSlot3.Value != null);

            this.deviceXml.DeviceSetting.CommSetup = commSetup;
        }

        /// <summary>
        /// Convert Communication from DeviceXML to Device object
        /// </summary>
        private void GetCommSetup()
        {
            if (this.deviceXml.DeviceSetting.CommSetup == null)
            {
                return;
            }

            var commSetup = this.deviceXml.DeviceSetting.CommSetup;

            // Each integer is cast back to its nullable enum type; values outside the named
            // members still go through unchanged.
            HelperConverter.FillDev<SwitchState?>(this.device.CommBurstEnable, (SwitchState?)commSetup.BurstEnable, commSetup.BurstEnableSpecified);

            HelperConverter.FillDev<BurstCommandNumber?>(this.device.CommBurstOption, (BurstCommandNumber?)commSetup.BurstOption, commSetup.BurstOptionSpecified);

            HelperConverter.FillDev<ModeSelect?>(this.device.CommLoopMode, (ModeSelect?)commSetup.LoopCurrentMode, commSetup.LoopCurrentModeSpecified);

            HelperConverter.FillDev<int?>(this.device.CommPollingAddress, commSetup.PollingAddress, commSetup.PollingAddressSpecified);

            HelperConverter.FillDev<DeviceVariableCode?>(this.device.CommBurstSlot0, (DeviceVariableCode?)commSetup.BurstSlot0, commSetup.BurstSlot0Specified);

            HelperConverter.FillDev<DeviceVariableCode?>(this.device.CommBurstSlot1, (DeviceVariableCode?)commSetup.BurstSlot1, commSetup.BurstSlot1Specified);

            HelperConverter.FillDev<DeviceVariableCode?>(this.device.CommBurstSlot2, (DeviceVariableCode?)commSetup.BurstSlot2, commSetup.BurstSlot2Specified);

            HelperConverter.FillDev<DeviceVariableCode?>(this.device.CommBurstSlot3, (DeviceVariableCode?)commSetup.BurstSlot3, commSetup.BurstSlot3Specified);
        }

        #endregion Communication

        #region Materials

        /// <summary>
        /// Convert materials from Device to DeviceXML object
        /// </summary>
        private void SaveMaterials()
        {
            var materials = new Materials();

            // Material codes are handed to Fill as their own enum types, one call per field.
            HelperConverter.Fill<FlangeTypeCode>(this.device.MatlConnector.Value, ref materials.FlangeTypeCode, ref materials.FlangeTypeCodeSpecified);

            HelperConverter.Fill<FlangeMaterialCode>(this.device.MatlConnectorMaterial.Value, ref materials.FlangeMaterialCode, ref materials.FlangeMaterialCodeSpecified);

            HelperConverter.Fill<ORingMaterialCode>(this.device.MatlORingMaterial.Value, ref materials.ORingMaterialCode, ref materials.ORingMaterialCodeSpecified);

            HelperConverter.Fill<DrainVentMaterialCode>(this.device.MatlDrainVentMaterial.Value, ref materials.DrainVentMaterialCode, ref materials.DrainVentMaterialCodeSpecified);

            // The remote seal number is a plain int, unlike the enum-typed material codes around
            // it.
            HelperConverter.Fill<int>(this.device.MatlRemSealNumber.Value, ref materials.RemSealNumberCode, ref materials.RemSealNumberCodeSpecified);

            HelperConverter.Fill<RemSealTypeCode>(this.device.MatlRemSealType.Value, ref materials.RemSealTypeCode, ref materials.RemSealTypeCodeSpecified);

            HelperConverter.Fill<RemSealIsoMatCode>(this.device.MatlRemSealIsoMaterial.Value, ref materials.RemSealIsoMatCode, ref materials.RemSealIsoMatCodeSpecified);

            HelperConverter.Fill<RemSealFillFluidCode>(this.device.MatlRemSealFillFluid.Value, ref materials.RemSealFillFluidCode, ref materials.RemSealFillFluidCodeSpecified);

            this.deviceXml.DeviceSetting.Materials = materials;
        }

        /// <summary>
        /// Convert materials from DeviceXML to Device object
        /// </summary>
        private void GetMaterials()
        {
            if (this.deviceXml.DeviceSetting.Materials == null)
            {
                return;
            }

            // Here presence comes from ToNullableInt's result, not from the XML Specified flags: a
            // null result is passed to FillDev as null paired with false.
            int? value = HelperConverter.ToNullableInt(this.deviceXml.DeviceSetting.Materials.FlangeTypeCode);
            // A non-null integer is cast to the enum, and null stays null, so the value and the
            // flag always agree.
            HelperConverter.FillDev<FlangeTypeCode?>(this.device.MatlConnector, (value != null) ? (FlangeTypeCode)value.Value : (FlangeTypeCode?)null, value.HasValue);

            value = HelperConverter.ToNullableInt(this.deviceXml.DeviceSetting.Materials.FlangeMaterialCode);
            HelperConverter.FillDev<FlangeMaterialCode?>(this.device.MatlConnectorMaterial, (value != null) ? (FlangeMaterialCode)value.Value : (FlangeMaterialCode?)null, value.HasValue);

            value = HelperConverter.ToNullableInt(this.deviceXml.DeviceSetting.Materials.ORingMaterialCode);
            HelperConverter.FillDev<ORingMaterialCode?>(this.device.MatlORingMaterial, (value != null) ? (ORingMaterialCode)value.Value : (ORingMaterialCode?)null, value.HasValue);

            value = HelperConverter.ToNullableInt(this.deviceXml.DeviceSetting.Materials.DrainVentMaterialCode);
            HelperConverter.FillDev<DrainVentMaterialCode?>(this.device.MatlDrainVentMaterial, (value != null) ? (DrainVentMaterialCode)value.Value : (DrainVentMaterialCode?)null, value.HasValue);

            value = HelperConverter.ToNullableInt(this.deviceXml.DeviceSetting.Materials.RemSealNumberCode);
            // The seal number needs no enum cast, so the int? and its HasValue go straight to
            // FillDev.
            HelperConverter.FillDev<int?>(this.device.MatlRemSealNumber, value, value.HasValue);

            value = HelperConverter.ToNullableInt(this.deviceXml.DeviceSetting.Materials.RemSealTypeCode);
            HelperConverter.FillDev<RemSealTypeCode?>(this.device.MatlRemSealType, (value != null) ? (RemSealTypeCode)value.Value : (RemSealTypeCode?)null, value.HasValue);

            value = HelperConverter.ToNullableInt(this.deviceXml.DeviceSetting.Materials.RemSealIsoMatCode);
            HelperConverter.FillDev<RemSealIsoMatCode?>(this.device.MatlRemSealIsoMaterial, (value != null) ? (RemSealIsoMatCode)value.Value : (RemSealIsoMatCode?)null, value.HasValue);

            value = HelperConverter.ToNullableInt(this.deviceXml.DeviceSetting.Materials.RemSealFillFluidCode);
            HelperConverter.FillDev<RemSealFillFluidCode?>(this.device.MatlRemSealFillFluid, (value != null) ? (RemSealFillFluidCode)value.Value : (RemSealFillFluidCode?)null, value.HasValue);
        }

        #endregion Materials

        #endregion Device Setting

        #region Variables

        /// <summary>
        /// Convert variables setting from Device to DeviceXML object
        /// </summary>
        private void SaveVariables()
        {
            // Created first so each Save call below can assign its own section into it.
            this.deviceXml.Variables = new Variables();

            this.SaveFlow();
            this.SaveEnergy();
            this.SaveTotalizer();
            this.SaveDifferentialPressure();
            this.SaveStaticPressure();
            this.SaveProcessTemperature();
            this.SaveModuleTemperature();
            this.SaveAnalogOutput();
            this.SaveCalibrations();
        }

        /// <summary>
        /// Convert variables setting from DeviceXML to Device object
        /// </summary>
        private void GetVariables()
        {
            // A file without Variables leaves all flow, energy, totalizer, pressure, temperature,
            // output and calibration parameters on the device unchanged.
            if (this.deviceXml.Variables == null)
            {
                return;
            }

            // These calls run outside GetDeviceSetting's try block, so a failure in them surfaces
            // with its original exception type, not as ConfigFileException.
            this.GetFlow();
            this.GetEnergy();
            this.GetTotalizer();
            this.GetDifferentialPressure();
            this.GetStaticPressure();
            this.GetProcessTemperature();
            this.GetModuleTemperature();
            this.GetAnalogOutput();
            this.GetCalibrations();
        }

        #region Flow

        /// <summary>
        /// Convert Flow from Device to DeviceXML object
        /// </summary>
        private void SaveFlow()
        {
            Flow flow = new Flow();

            // The flow-rate selection is cast to int? so that Fill receives null when no selection
            // is set.
            HelperConverter.Fill<int>((int?)this.device.FlowRateOutput.Value, ref flow.FlowRateSelection, ref flow.FlowRateSelectionSpecified);

            // A unit code above 0xFF (255) is written as 0xF8 (248), e.g. 300 is saved as 248
            // while 255 is saved as is.
            if (this.device.FlowRateUnitCode.Value > 0xFF)
            {
                HelperConverter.Fill<int>(0xF8, ref flow.FlowRateUnitCode, ref flow.FlowRateUnitCodeSpecified);
            }
            else
            {
                HelperConverter.Fill<int>(this.device.FlowRateUnitCode.Value, ref flow.FlowRateUnitCode, ref flow.FlowRateUnitCodeSpecified);
            }

            HelperConverter.Fill(this.device.FlowRateDamping.Value, ref flow.FlowRateDamping, ref flow.FlowRateDampingSpecified);

            // Custom unit code, label and factor are written only when a custom code exists and
            // differs from 250; if it is null or 250, all three stay unspecified in the XML.
            if (this.device.FlowRateCustomUnitCode.Value != null && this.device.FlowRateCustomUnitCode.Value != 250)
            {
                HelperConverter.Fill<int>(this.device.FlowRateCustomUnitCode.Value, ref flow.FlowRateCustomUnitCode, ref flow.FlowRateCustomUnitCodeSpecified);

                HelperConverter.Fill(this.device.FlowRateCustomUnitLabel.Value, ref flow.FlowRateCustomUnitLabel, ref flow.FlowRateCustomUnitLabelSpecified);

                HelperConverter.Fill(this.device.FlowRateCustomFactor.Value, ref flow.FlowRateCustomFactor, ref flow.FlowRateCustomFactorSpecified);
            }

            // The differential-pressure low cutoff is stored inside the Flow element, in its
            // minimum-DP field.
            HelperConverter.Fill(this.device.DiffPressLowCutoff.Value, ref flow.FlowCutoffMinimumDP, ref flow.FlowCutoffMinimumDPSpecified);

            this.deviceXml.Variables.Flow = flow;
        }

        /// <summary>
        /// Convert Flow from DeviceXML to Device object
        /// </summary>
        private void GetFlow()
        {
            if (this.deviceXml.Variables.Flow == null)
            {
                return;
            }

            var flow = this.deviceXml.Variables.Flow;

            // Fields are read back in the order SaveFlow writes them. The custom unit code, label
            // and factor are applied whenever the file marks them as specified.
            HelperConverter.FillDev<FlowOutput?>(this.device.FlowRateOutput, (FlowOutput?)flow.FlowRateSelection, flow.FlowRateSelectionSpecified);

            // The unit code is applied as stored, so a code saved as 248 by the 0xFF cap loads as
            // 248.
            HelperConverter.FillDev(this.device.FlowRateUnitCode, flow.FlowRateUnitCode, flow.FlowRateUnitCodeSpecified);

            HelperConverter.FillDev<double?>(this.device.FlowRateDamping, HelperConverter.ToNullableDouble(flow.FlowRateDamping), flow.FlowRateDampingSpecified);

            HelperConverter.FillDev<int?>(this.device.FlowRateCustomUnitCode, flow.FlowRateCustomUnitCode, flow.FlowRateCustomUnitCodeSpecified);

            HelperConverter.FillDev<string>(this.device.FlowRateCustomUnitLabel, flow.FlowRateCustomUnitLabel, flow.FlowRateCustomUnitLabelSpecified);

            HelperConverter.FillDev<double?>(this.device.FlowRateCustomFactor, HelperConverter.ToNullableDouble(flow.FlowRateCustomFactor), flow.FlowRateCustomFactorSpecified);

            // The minimum DP goes back into DiffPressLowCutoff; its unit is set in
            // GetDifferentialPressure from the differential-pressure unit.
            HelperConverter.FillDev<double?>(this.device.DiffPressLowCutoff, HelperConverter.ToNullableDouble(flow.FlowCutoffMinimumDP), flow.FlowCutoffMinimumDPSpecified);
        }

        #endregion Flow

        #region Energy

        /// <summary>
        /// Convert Energy from Device to DeviceXML object
        /// </summary>
        private void SaveEnergy()
        {
            Energy energy = new Energy();

            // Energy fields are saved when bit 5 (mask 32) of the auxiliary status is set, e.g.
            // 0x21 qualifies and 0x01 does not, or when the fluid from the base class's
            // paramsConvert is natural gas or steam or has ID 17. In any other case an empty
            // Energy element is stored.
            if ((this.device.AuxStatusDataStatus.Value != null && ((int)this.device.AuxStatusDataStatus.Value.Value & 32) == 32) ||
                FluidCategory.IsNaturalGas(this.paramsConvert.Fluid.Category) ||
                FluidCategory.IsSteam(this.paramsConvert.Fluid.Category) ||
                this.paramsConvert.Fluid.ID == 17)
            {
                // The enum is cast to int? so a missing unit reaches Fill as null.
                HelperConverter.Fill<int>((int?)this.device.EnergyRateUnitCode.Value, ref energy.EnergyRateUnitCode, ref energy.EnergyRateUnitCodeSpecified);

                HelperConverter.Fill(this.device.EnergyRateDamping.Value, ref energy.EnergyRateDamping, ref energy.EnergyRateDampingSpecified);

                // The custom code's underlying value is compared with 250, the same value that
                // excludes the flow and totalizer custom units.
                if (this.device.EnergyRateCustomUnitCode.Value != null && (int)this.device.EnergyRateCustomUnitCode.Value.Value != 250)
                {
                    HelperConverter.Fill<int>((int?)this.device.EnergyRateCustomUnitCode.Value, ref energy.EnergyRateCustomUnitCode, ref energy.EnergyRateCustomUnitCodeSpecified);

                    HelperConverter.Fill(this.device.EnergyRateCustomUnitLabel.Value, ref energy.EnergyRateCustomUnitLabel, ref energy.EnergyRateCustomUnitLabelSpecified);

                    HelperConverter.Fill(this.device.EnergyRateCustomFactor.Value, ref energy.EnergyRateCustomFactor, ref energy.EnergyRateCustomFactorSpecified);
                }
            }

            this.deviceXml.Variables.Energy = energy;
        }

        /// <summary>
        /// Convert Energy from DeviceXML to Device object
        /// </summary>
        private void GetEnergy()
        {
            if (this.deviceXml.Variables.Energy == null)
            {
                return;
            }

            var energy = this.deviceXml.Variables.Energy;

            // The XML integer is narrowed to a byte before the enum cast; in the default unchecked
            // context 300 becomes 44. The result is never null, so presence rests on the Specified
            // flag.
            HelperConverter.FillDev<EnergyFlowUnit?>(this.device.EnergyRateUnitCode, (EnergyFlowUnit?)(byte)energy.EnergyRateUnitCode, energy.EnergyRateUnitCodeSpecified);

            HelperConverter.FillDev<double?>(this.device.EnergyRateDamping, HelperConverter.ToNullableDouble(energy.EnergyRateDamping), energy.EnergyRateDampingSpecified);

            // The custom unit code gets the same byte narrowing and is applied whenever the file
            // marks it as specified.
            HelperConverter.FillDev<EnergyFlowUnit?>(this.device.EnergyRateCustomUnitCode, (EnergyFlowUnit?)(byte)energy.EnergyRateCustomUnitCode, energy.EnergyRateCustomUnitCodeSpecified);

            HelperConverter.FillDev<string>(this.device.EnergyRateCustomUnitLabel, energy.EnergyRateCustomUnitLabel, energy.EnergyRateCustomUnitLabelSpecified);

            HelperConverter.FillDev<double?>(this.device.EnergyRateCustomFactor, HelperConverter.ToNullableDouble(energy.EnergyRateCustomFactor), energy.EnergyRateCustomFactorSpecified);
        }

        #endregion Energy

        #region Totalizer

        /// <summary>
        /// Convert Totalizer from Device to DeviceXML object
        /// </summary>
        private void SaveTotalizer()
        {
            Totalizer totalizer = new Totalizer();

            // The totalizer unit code is written without the 0xFF cap that SaveFlow applies to
            // flow units.
            HelperConverter.Fill<int>(this.device.TotalizerUnitCode.Value, ref totalizer.TotalizerUnitCode, ref totalizer.TotalizerUnitCodeSpecified);

            // Custom unit code, label and factor are skipped only when the custom code equals 250.
            if (this.device.TotalizerCustomUnitCode.Value != 250)
            {
                HelperConverter.Fill<int>(this.device.TotalizerCustomUnitCode.Value, ref totalizer.TotalizerCustomUnitCode, ref totalizer.TotalizerCustomUnitCodeSpecified);

                HelperConverter.Fill(this.device.TotalizerCustomUnitLabel.Value, ref totalizer.TotalizerCustomUnitLabel, ref totalizer.TotalizerCustomUnitLabelSpecified);

                HelperConverter.Fill(this.device.TotalizerCustomFactor.Value, ref totalizer.TotalizerCustomFactor, ref totalizer.TotalizerCustomFactorSpecified);
            }

            HelperConverter.Fill<int>((int?)this.device.TotalizerSelection.Value, ref totalizer.TotalizerParameter, ref totalizer.TotalizerParameterSpecified);

            // GetValueOrDefault turns a missing maximum into 0.0 and no separate presence flag is
            // passed, so an absent maximum reaches Fill as zero.
            HelperConverter.Fill<double>(this.device.TotalizerMaximum.Value.GetValueOrDefault(), ref totalizer.TotalizerMaximum, ref totalizer.TotalizerMaximumSpecified);

            HelperConverter.Fill<int>((int?)this.device.TotalizerModeCode.Value, ref totalizer.TotalizerMode, ref totalizer.TotalizerModeSpecified);

            this.deviceXml.Variables.Totalizer = totalizer;
        }

        /// <summary>
        /// Convert Totalizer from DeviceXML to Device object
        /// </summary>
        private void GetTotalizer()
        {
            if (this.deviceXml.Variables.Totalizer == null)
            {
                return;
            }

            var totalizer = this.deviceXml.Variables.Totalizer;

            // The selection is restored first, then the custom unit code, label and factor, and
            // only after them the totalizer unit code, maximum and mode.
            HelperConverter.FillDev<FlowSelect?>(this.device.TotalizerSelection, (FlowSelect?)totalizer.TotalizerParameter, totalizer.TotalizerParameterSpecified);

            HelperConverter.FillDev(this.device.TotalizerCustomUnitCode, totalizer.TotalizerCustomUnitCode, totalizer.TotalizerCustomUnitCodeSpecified);

            HelperConverter.FillDev<string>(this.device.TotalizerCustomUnitLabel, totalizer.TotalizerCustomUnitLabel, totalizer.TotalizerCustomUnitLabelSpecified);

            HelperConverter.FillDev<double?>(this.device.TotalizerCustomFactor, HelperConverter.ToNullableDouble(totalizer.TotalizerCustomFactor), totalizer.TotalizerCustomFactorSpecified);

            HelperConverter.FillDev(this.device.TotalizerUnitCode, totalizer.TotalizerUnitCode, totalizer.TotalizerUnitCodeSpecified);

            HelperConverter.FillDev<double?>(this.device.TotalizerMaximum, HelperConverter.ToNullableDouble(totalizer.TotalizerMaximum), totalizer.TotalizerMaximumSpecified);

            HelperConverter.FillDev<TotalFlowControl?>(this.device.TotalizerModeCode, (TotalFlowControl?)totalizer.TotalizerMode, totalizer.TotalizerModeSpecified);
        }

        #endregion Totalizer

        #region Differential Pressure

        /// <summary>
        /// Convert Differential Pressure from Device to DeviceXML object
        /// </summary>
        private void SaveDifferentialPressure()
        {
            DifferentialPressure diffPressure = new DifferentialPressure();

            // The null-ness of the unit is passed separately because GetValueOrDefault turns a
            // missing unit into 0 before the int cast.
            HelperConverter.Fill((int)this.device.DiffPressUnitCode.Value.GetValueOrDefault(), ref diffPressure.DiffPressUnitCode, ref diffPressure.DiffPressUnitCodeSpecified, this.device.DiffPressUnitCode.Value != null);

            HelperConverter.Fill(this.device.DiffPressDamping.Value, ref diffPressure.DiffPressDamping, ref diffPressure.DiffPressDampingSpecified);

            this.deviceXml.Variables.DifferentialPressure = diffPressure;
        }

        /// <summary>
        /// Convert Differential Pressure from DeviceXML to Device object
        /// </summary>
        private void GetDifferentialPressure()
        {
            if (this.deviceXml.Variables.DifferentialPressure == null)
            {
                return;
            }

            var diffPressure = this.deviceXml.Variables.DifferentialPressure;

            // Narrowing to byte before the enum cast wraps values above 255 in the default
            // unchecked context, e.g. 256 becomes 0.
            HelperConverter.FillDev<PressureUnit?>(this.device.DiffPressUnitCode, (PressureUnit?)(byte)diffPressure.DiffPressUnitCode, diffPressure.DiffPressUnitCodeSpecified);

            // The file has no separate low-cutoff unit, so the differential-pressure unit code
            // also sets DiffPressLowCutoffUnitCode, with the same Specified flag.
            HelperConverter.FillDev<PressureUnit?>(this.device.DiffPressLowCutoffUnitCode, (PressureUnit?)(byte)diffPressure.DiffPressUnitCode, diffPressure.DiffPressUnitCodeSpecified);

            HelperConverter.FillDev<double?>(this.device.DiffPressDamping, HelperConverter.ToNullableDouble(diffPressure.DiffPressDamping), diffPressure.DiffPressDampingSpecified);
        }

        #endregion Differential Pressure

        #region Static Pressure

        /// <summary>
        /// Convert Static Pressure from Device to DeviceXML object
        /// </summary>
        private void SaveStaticPressure()
        {
            StaticPressure staticPressure = new StaticPressure();

            // Both unit codes pass their null-ness separately, since GetValueOrDefault would turn
            // a missing unit into 0.
            HelperConverter.Fill((int)this.device.StaticPressAbsoluteUnitCode.Value.GetValueOrDefault(), ref staticPressure.StaticPressAbsoluteUnitCode, ref staticPressure.StaticPressAbsoluteUnitCodeSpecified, this.device.StaticPressAbsoluteUnitCode.Value != null);

            HelperConverter.Fill((int)this.device.StaticPressGageUnitCode.Value.GetValueOrDefault(), ref staticPressure.StaticPressGageUnitCode, ref staticPressure.StaticPressGageUnitCodeSpecified, this.device.StaticPressGageUnitCode.Value != null);

            HelperConverter.Fill(this.device.StaticPressDamping.Value, ref staticPressure.StaticPressDamping, ref staticPressure.StaticPressDampingSpecified);

            // The atmospheric value is saved without a unit of its own; on load its unit follows
            // the absolute-pressure unit.
            HelperConverter.Fill(this.device.StaticPressAtmosphericValue.Value, ref staticPressure.StaticPressAtmosphericValue, ref staticPressure.StaticPressAtmosphericValueSpecified);

            this.deviceXml.Variables.StaticPressure = staticPressure;
        }

        /// <summary>
        /// Convert Static Pressure from DeviceXML to Device object
        /// </summary>
        private void GetStaticPressure()
        {
            if (this.deviceXml.Variables.StaticPressure == null)
            {
                return;
            }

            var staticPressure = this.deviceXml.Variables.StaticPressure;

            HelperConverter.FillDev<PressureUnit?>(this.device.StaticPressAbsoluteUnitCode, (PressureUnit?)(byte)staticPressure.StaticPressAbsoluteUnitCode, staticPressure.StaticPressAbsoluteUnitCodeSpecified);
            // The absolute-pressure unit also sets StaticPressAtmosphericUnitCode, using the
            // absolute unit's Specified flag.
            HelperConverter.FillDev<PressureUnit?>(this.device.StaticPressAtmosphericUnitCode, (PressureUnit?)(byte)staticPressure.StaticPressAbsoluteUnitCode, staticPressure.StaticPressAbsoluteUnitCodeSpecified);

            HelperConverter.FillDev<PressureUnit?>(this.device.StaticPressGageUnitCode, (PressureUnit?)(byte)staticPressure.StaticPressGageUnitCode, staticPressure.StaticPressGageUnitCodeSpecified);

            HelperConverter.FillDev<double?>(this.device.StaticPressDamping, HelperConverter.ToNullableDouble(staticPressure.StaticPressDamping), staticPressure.StaticPressDampingSpecified);

            HelperConverter.FillDev<double?>(this.device.StaticPressAtmosphericValue, HelperConverter.ToNullableDouble(staticPressure.StaticPressAtmosphericValue), staticPressure.StaticPressAtmosphericValueSpecified);
        }

        #endregion Static Pressure

        #region Process Temperature

        /// <summary>
        /// Convert Process Temperature from Device to DeviceXML object
        /// </summary>
        private void SaveProcessTemperature()
        {
            ProcessTemperature processTemperature = new ProcessTemperature();

            // Unit, mode and backup-fixed-unit codes pass their null-ness separately because
            // GetValueOrDefault turns null into 0 before the int cast.
            HelperConverter.Fill((int)this.device.ProcessTempUnitCode.Value.GetValueOrDefault(), ref processTemperature.ProcessTempUnitCode, ref processTemperature.ProcessTempUnitCodeSpecified, this.device.ProcessTempUnitCode.Value != null);

            HelperConverter.Fill((int)this.device.ProcessTempMode.Value.GetValueOrDefault(), ref processTemperature.ProcessTempMode, ref processTemperature.ProcessTempModeSpecified, this.device.ProcessTempMode.Value != null);

            HelperConverter.Fill(this.device.ProcessTempDamping.Value, ref processTemperature.ProcessTempDamping, ref processTemperature.ProcessTempDampingSpecified);

            HelperConverter.Fill(this.device.ProcessTempUSL.Value, ref processTemperature.ProcessTempUSL, ref processTemperature.ProcessTempUSLSpecified);

            HelperConverter.Fill(this.device.ProcessTempLSL.Value, ref processTemperature.ProcessTempLSL, ref processTemperature.ProcessTempLSLSpecified);

            // The device's ProcessTempR0 is stored in the XML field ProcessTempR.
            HelperConverter.Fill(this.device.ProcessTempR0.Value, ref processTemperature.ProcessTempR, ref processTemperature.ProcessTempRSpecified);

            HelperConverter.Fill(this.device.ProcessTempA.Value, ref processTemperature.ProcessTempA, ref processTemperature.ProcessTempASpecified);

            HelperConverter.Fill(this.device.ProcessTempB.Value, ref processTemperature.ProcessTempB, ref processTemperature.ProcessTempBSpecified);

            HelperConverter.Fill(this.device.ProcessTempC.Value, ref processTemperature.ProcessTempC, ref processTemperature.ProcessTempCSpecified);

            // The device's fixed-temperature unit and value are stored as the process-temperature
            // backup fixed unit and value.
            HelperConverter.Fill((int)this.device.FixedTempUnitCode.Value.GetValueOrDefault(), ref processTemperature.ProcessTempBackupFixedUnitCode, ref processTemperature.ProcessTempBackupFixedUnitCodeSpecified, this.device.FixedTempUnitCode.Value != null);

            HelperConverter.Fill(this.device.FixedTempValue.Value, ref processTemperature.ProcessTempBackupFixedValue, ref processTemperature.ProcessTempBackupFixedValueSpecified);

            this.deviceXml.Variables.ProcessTemperature = processTemperature;
        }

        /// <summary>
        /// Convert Process Temperature from DeviceXML to Device object
        /// </summary>
        private void GetProcessTemperature()
        {
            if (this.deviceXml.Variables.ProcessTemperature == null)
            {
                return;
            }

            var processTemperature = this.deviceXml.Variables.ProcessTemperature;

            // Unit codes are narrowed to byte before the enum cast, while the mode below is cast
            // straight from int.
            HelperConverter.FillDev<TemperatureUnit?>(this.device.ProcessTempUnitCode, (TemperatureUnit?)(byte)processTemperature.ProcessTempUnitCode, processTemperature.ProcessTempUnitCodeSpecified);

            HelperConverter.FillDev<FixedTemperatureMode?>(this.device.ProcessTempMode, (FixedTemperatureMode?)processTemperature.ProcessTempMode, processTemperature.ProcessTempModeSpecified);

            HelperConverter.FillDev<double?>(this.device.ProcessTempDamping, HelperConverter.ToNullableDouble(processTemperature.ProcessTempDamping), processTemperature.ProcessTempDampingSpecified);

            HelperConverter.FillDev<double?>(this.device.ProcessTempUSL, HelperConverter.ToNullableDouble(processTemperature.ProcessTempUSL), processTemperature.ProcessTempUSLSpecified);

            HelperConverter.FillDev<double?>(this.device.ProcessTempLSL, HelperConverter.ToNullableDouble(processTemperature.ProcessTempLSL), processTemperature.ProcessTempLSLSpecified);

            // The file's ProcessTempR goes back into ProcessTempR0, the reverse of the save
            // mapping.
            HelperConverter.FillDev<double?>(this.device.ProcessTempR0, HelperConverter.ToNullableDouble(processTemperature.ProcessTempR), processTemperature.ProcessTempRSpecified);

            HelperConverter.FillDev<double?>(this.device.ProcessTempA, HelperConverter.ToNullableDouble(processTemperature.ProcessTempA), processTemperature.ProcessTempASpecified);

            HelperConverter.FillDev<double?>(this.device.ProcessTempB, HelperConverter.ToNullableDouble(processTemperature.ProcessTempB), processTemperature.ProcessTempBSpecified);

            HelperConverter.FillDev<double?>(this.device.ProcessTempC, HelperConverter.ToNullableDouble(processTemperature.ProcessTempC), processTemperature.ProcessTempCSpecified);

            // The backup fixed unit and value restore FixedTempUnitCode and FixedTempValue.
            HelperConverter.FillDev<TemperatureUnit?>(this.device.FixedTempUnitCode, (TemperatureUnit?)(byte)processTemperature.ProcessTempBackupFixedUnitCode, processTemperature.ProcessTempBackupFixedUnitCodeSpecified);

            HelperConverter.FillDev<double?>(this.device.FixedTempValue, HelperConverter.ToNullableDouble(processTemperature.ProcessTempBackupFixedValue), processTemperature.ProcessTempBackupFixedValueSpecified);
        }

        #endregion Process Temperature

        #region Module Temperature

        /// <summary>
        /// Convert Module Temperature from Device to DeviceXML object
        /// </summary>
        private void SaveModuleTemperature()
        {
            ModuleTemperature moduleTemperature = new ModuleTemperature();

            // Only the module-temperature unit is stored, and its null-ness is passed separately
            // since GetValueOrDefault turns null into 0.
            HelperConverter.Fill((int)this.device.ModuleTempUnitCode.Value.GetValueOrDefault(), ref moduleTemperature.ModuleTempUnitCode, ref moduleTemperature.ModuleTempUnitCodeSpecified, this.device.ModuleTempUnitCode.Value != null);

            this.deviceXml.Variables.ModuleTemperature = moduleTemperature;
        }

        /// <summary>
        /// Convert Module Temperature from DeviceXML to Device object
        /// </summary>
        private void GetModuleTemperature()
        {
            if (this.deviceXml.Variables.ModuleTemperature == null)
            {
                return;
            }

            ModuleTemperature moduleTemperature = this.deviceXml.Variables.ModuleTemperature;

            // Narrowed to byte before the enum cast, like the other temperature unit codes.
            HelperConverter.FillDev<TemperatureUnit?>(this.device.ModuleTempUnitCode, (TemperatureUnit?)(byte)moduleTemperature.ModuleTempUnitCode, moduleTemperature.ModuleTempUnitCodeSpecified);
        }

        #endregion Module Temperature

        #region Analog Output

        /// <summary>
        /// Convert Analog Output from Device to DeviceXML object
        /// </summary>
        private void SaveAnalogOutput()
        {
            AnalogOutput analogOutput = new AnalogOutput();

            // Lower and upper range values are copied independently of each other.
            HelperConverter.Fill(this.device.AnalogOutputLowerRange.Value, ref analogOutput.AnalogOutputLowerRange, ref analogOutput.AnalogOutputLowerRangeSpecified);

            HelperConverter.Fill(this.device.AnalogOutputUpperRange.Value, ref analogOutput.AnalogOutputUpperRange, ref analogOutput.AnalogOutputUpperRangeSpecified);

            this.deviceXml.Variables.AnalogOutput = analogOutput;
        }

        /// <summary>
        /// Convert Analog Output from DeviceXML to Device object
        /// </summary>
        private void GetAnalogOutput()
        {
            if (this.deviceXml.Variables.AnalogOutput == null)
            {
                return;
            }

            var analogOutput = this.deviceXml.Variables.AnalogOutput;

            HelperConverter.FillDev<double?>(this.device.AnalogOutputLowerRange, HelperConverter.ToNullableDouble(analogOutput.AnalogOutputLowerRange), analogOutput.AnalogOutputLowerRangeSpecified);

            HelperConverter.FillDev<double?>(this.device.AnalogOutputUpperRange, HelperConverter.ToNullableDouble(analogOutput.AnalogOutputUpperRange), analogOutput.AnalogOutputUpperRangeSpecified);
        }

        #endregion Analog Output

        #region Calibrations

        /// <summary>
        /// Convert Calibrations from Device to DeviceXML object
        /// </summary>
        private void SaveCalibrations()
        {
            Calibrations calibrations = new Calibrations();

            // Calibration types are cast to int? so a missing type reaches Fill as null.
            HelperConverter.Fill<int>((int?)this.device.DiffPressCalibrationType.Value, ref calibrations.DiffPressCalibrationType, ref calibrations.DiffPressCalibrationTypeSpecified);

            HelperConverter.Fill<int>((int?)this.device.StaticPressCalibrationType.Value, ref calibrations.StaticPressCalibrationType, ref calibrations.StaticPressCalibrationTypeSpecified);

            this.deviceXml.Variables.Calibrations = calibrations;
        }

        /// <summary>
        /// Convert calibration from DeviceXML to Device object
        /// </summary>
        private void GetCalibrations()
        {
            if (this.deviceXml.Variables.Calibrations == null)
            {
                return;
            }

            var calibrations = this.deviceXml.Variables.Calibrations;

            // Cast straight from int to the nullable enum, without the byte narrowing used for
            // unit codes.
            HelperConverter.FillDev<PressCalibrationTypeCode?>(this.device.DiffPressCalibrationType, (PressCalibrationTypeCode?)calibrations.DiffPressCalibrationType, calibrations.DiffPressCalibrationTypeSpecified);

            HelperConverter.FillDev<PressCalibrationTypeCode?>(this.device.StaticPressCalibrationType, (PressCalibrationTypeCode?)calibrations.StaticPressCalibrationType, calibrations.StaticPressCalibrationTypeSpecified);
        }
        #endregion Calibrations

        #endregion Variables

        #endregion Private Methods

        #endregion Private methods
    }
}
