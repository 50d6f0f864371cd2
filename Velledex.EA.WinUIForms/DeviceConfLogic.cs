/*
 * Connects the identification and alarm/saturation properties of the Device3051SMV singleton to
 * the device service held in SystemState.Instance.DeviceSvc, by attaching anonymous ReadValue and
 * WriteValue handlers. A read handler copies one value from the service into the singleton
 * property, and a write handler copies the singleton value back to the service. Every handler
 * first checks that a device service exists and reports the outcome through args.Result. Tag, date
 * and descriptor live together in one CommonHartInformation record on the service, so their write
 * handlers rebuild and send the whole record through InitHartInformation. InitLcdScreens works the
 * other way, folding the singleton's LCD screen checkboxes into one UserSelectableScreens flag set
 * for its caller. Handlers are added with +=, so calling an Init method twice attaches every
 * handler twice and each event would then run both copies.
 */
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.Communication;
using Velledex.EA.Utils;
using Velledex.EA.DataAccess;
using DevExpress.Utils;

namespace Velledex.EA.WinUIForms
{
    public static partial class DeviceConfLogic
    {
        #region ==[Common Device Identification]======================================

        /// <summary>
        /// Builds the shared HART record from what the singleton currently holds for date,
        /// descriptor and tag, not from the device. The tag, date and descriptor write handlers all
        /// send this whole record. Writing only the tag therefore also sends whatever date and
        /// descriptor values the singleton holds at that moment.
        /// </summary>
        private static HartInformationDto InitHartInformation()
        {
            HartInformationDto hartInfo = new HartInformationDto();
            hartInfo.Date = Device3051SMV.Instance.IdentificationDate.Value;
            hartInfo.Descriptor = Device3051SMV.Instance.IdentificationDescriptor.Value;
            hartInfo.Tag = Device3051SMV.Instance.Tag.Value;

            return hartInfo;
        }

        /// <summary>
        /// Registers the identification handlers. Tag, long tag, transmitter serial number, date,
        /// descriptor, message and the four model number pages get both a read and a write handler.
        /// Manufacturer, model, module and featureboard serial numbers, write protect and the four
        /// revision fields get only a read handler, so this code never sends those values to the
        /// device.
        /// </summary>
        private static void InitIdentification()
        {
            // Tag
            Device3051SMV.Instance.Tag.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                // With no device service, the handler reports failure and leaves the property
                // value unchanged. Every handler below repeats this guard before it touches
                // DeviceSvc, so the singleton can be read or written before a device is connected
                // without an exception here.
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Tag is read out of the combined CommonHartInformation record, and not from its
                // own property on the service.
                Device3051SMV.Instance.Tag.Value = SystemState.Instance.DeviceSvc.CommonHartInformation.Tag;
                args.Result = true;
            };
            Device3051SMV.Instance.Tag.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The write sends the tag together with the singleton's current date and
                // descriptor, because the device takes all three as one record.
                SystemState.Instance.DeviceSvc.CommonHartInformation = InitHartInformation();
                args.Result = true;
            };

            // Long tag
            Device3051SMV.Instance.LongTag.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Unlike the short tag, the long tag has its own property on the service, so
                // reading and writing it does not involve the shared HART record.
                Device3051SMV.Instance.LongTag.Value = SystemState.Instance.DeviceSvc.LongTag;
                args.Result = true;
            };
            Device3051SMV.Instance.LongTag.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                SystemState.Instance.DeviceSvc.LongTag = Device3051SMV.Instance.LongTag.Value;
                args.Result = true;
            };

            // Manufacturer
            Device3051SMV.Instance.IdentificationManufacturer.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The service exposes the manufacturer as a numeric code, and the cast turns it
                // into the ManufacturerCode type that the singleton property holds.
                Device3051SMV.Instance.IdentificationManufacturer.Value = (ManufacturerCode)SystemState.Instance.DeviceSvc.ManufacturersCode;
                args.Result = true;
            };

            // Model
            Device3051SMV.Instance.IdentificationModel.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.IdentificationModel.Value = SystemState.Instance.DeviceSvc.DeviceType;
                args.Result = true;
            };

            // Transmitter Serial Number
            Device3051SMV.Instance.IdentificationTransmitterSerialNumber.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The transmitter serial number shown to the user is taken from the service's
                // AssemblyNumber property.
                Device3051SMV.Instance.IdentificationTransmitterSerialNumber.Value = SystemState.Instance.DeviceSvc.AssemblyNumber;
                args.Result = true;
            };
            Device3051SMV.Instance.IdentificationTransmitterSerialNumber.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The write goes back to the same AssemblyNumber property that the read handler
                // uses, so a read after a write returns the written value if the device accepted
                // it.
                SystemState.Instance.DeviceSvc.AssemblyNumber = Device3051SMV.Instance.IdentificationTransmitterSerialNumber.Value.Value;
                args.Result = true;
            };

            // Transmitter Electronics Serial Number
            Device3051SMV.Instance.IdentificationModuleSerialNumber.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The electronics serial number is not a top-level field. It comes from the device
                // variable information for DeviceVariableCode.TransmitterElectronics.
                Device3051SMV.Instance.IdentificationModuleSerialNumber.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.TransmitterElectronics).SerialNumber;
                args.Result = true;
            };

            // Featureboard Card Serial Number
            Device3051SMV.Instance.IdentificationFeatureboardSerialNumber.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The featureboard serial number is filled from the service's DeviceNumber.
                Device3051SMV.Instance.IdentificationFeatureboardSerialNumber.Value = SystemState.Instance.DeviceSvc.DeviceNumber;
                args.Result = true;
            };

            // WriteProtect
            Device3051SMV.Instance.IdentificationWriteProtect.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Write protect is only read here. The flag is shown to the user, but no handler
                // in this file blocks writes based on it.
                Device3051SMV.Instance.IdentificationWriteProtect.Value = SystemState.Instance.DeviceSvc.WriteProtect;
                args.Result = true;
            };

            // Date
            Device3051SMV.Instance.IdentificationDate.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Date comes from the same CommonHartInformation record as tag and descriptor.
                Device3051SMV.Instance.IdentificationDate.Value = SystemState.Instance.DeviceSvc.CommonHartInformation.Date;
                args.Result = true;
            };
            Device3051SMV.Instance.IdentificationDate.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // A date change is sent as the full HART record, carrying along the singleton's
                // current tag and descriptor.
                SystemState.Instance.DeviceSvc.CommonHartInformation = InitHartInformation();
                args.Result = true;
            };

            // Descriptor
            Device3051SMV.Instance.IdentificationDescriptor.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Descriptor is the third field of the shared HART record read by the tag and date
                // handlers.
                Device3051SMV.Instance.IdentificationDescriptor.Value = SystemState.Instance.DeviceSvc.CommonHartInformation.Descriptor;
                args.Result = true;
            };
            Device3051SMV.Instance.IdentificationDescriptor.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Same full-record write as for tag and date. InitHartInformation picks up the new
                // descriptor from the singleton.
                SystemState.Instance.DeviceSvc.CommonHartInformation = InitHartInformation();
                args.Result = true;
            };

            // Message
            Device3051SMV.Instance.IdentificationMessage.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Message has its own property on the service, so it is read and written directly
                // rather than through the shared record.
                Device3051SMV.Instance.IdentificationMessage.Value = SystemState.Instance.DeviceSvc.Message;
                args.Result = true;
            };
            Device3051SMV.Instance.IdentificationMessage.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                SystemState.Instance.DeviceSvc.Message = Device3051SMV.Instance.IdentificationMessage.Value;
                args.Result = true;
            };

            // Model Number - Page 1
            Device3051SMV.Instance.IdentificationModelNumber1.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The model number is split over four pages. Each page is its own singleton
                // property and is read or written on its own by passing its ModelStringSelect
                // value.
                Device3051SMV.Instance.IdentificationModelNumber1.Value = SystemState.Instance.DeviceSvc.GetModelNumberString(ModelStringSelect.Page1);
                args.Result = true;
            };
            Device3051SMV.Instance.IdentificationModelNumber1.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Only page 1 is sent here. The other pages are written by their own handlers, so
                // a full model number change needs a write on every page that changed.
                SystemState.Instance.DeviceSvc.SetModelNumberString(ModelStringSelect.Page1, Device3051SMV.Instance.IdentificationModelNumber1.Value);
                args.Result = true;
            };

            // Model Number - Page 2
            Device3051SMV.Instance.IdentificationModelNumber2.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Page 2 follows the same pattern as page 1, with ModelStringSelect.Page2 picking
                // the slice.
                Device3051SMV.Instance.IdentificationModelNumber2.Value = SystemState.Instance.DeviceSvc.GetModelNumberString(ModelStringSelect.Page2);
                args.Result = true;
            };
            Device3051SMV.Instance.IdentificationModelNumber2.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                SystemState.Instance.DeviceSvc.SetModelNumberString(ModelStringSelect.Page2, Device3051SMV.Instance.IdentificationModelNumber2.Value);
                args.Result = true;
            };

            // Model Number - Page 3
            Device3051SMV.Instance.IdentificationModelNumber3.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.IdentificationModelNumber3.Value = SystemState.Instance.DeviceSvc.GetModelNumberString(ModelStringSelect.Page3);
                args.Result = true;
            };
            Device3051SMV.Instance.IdentificationModelNumber3.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Page 3 is written alone, leaving the other pages on the device as they were.
                SystemState.Instance.DeviceSvc.SetModelNumberString(ModelStringSelect.Page3, Device3051SMV.Instance.IdentificationModelNumber3.Value);
                args.Result = true;
            };

            // Model Number - Page 4
            Device3051SMV.Instance.IdentificationModelNumber4.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.IdentificationModelNumber4.Value = SystemState.Instance.DeviceSvc.GetModelNumberString(ModelStringSelect.Page4);
                args.Result = true;
            };
            Device3051SMV.Instance.IdentificationModelNumber4.WriteValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // Page 4 completes the set of four model number pages.
                SystemState.Instance.DeviceSvc.SetModelNumberString(ModelStringSelect.Page4, Device3051SMV.Instance.IdentificationModelNumber4.Value);
                args.Result = true;
            };

            // Universal Rev 
            Device3051SMV.Instance.IdentificationUniversalRev.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The universal, device, software and hardware revision handlers only copy
                // read-only values from the service into the singleton.
                Device3051SMV.Instance.IdentificationUniversalRev.Value = SystemState.Instance.DeviceSvc.UniversalRevision;
                args.Result = true;
            };

            // Device Rev
            Device3051SMV.Instance.IdentificationDeviceRev.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.IdentificationDeviceRev.Value = SystemState.Instance.DeviceSvc.DeviceRevision;
                args.Result = true;
            };

            // Software Rev
            Device3051SMV.Instance.IdentificationSoftwareRev.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.IdentificationSoftwareRev.Value = SystemState.Instance.DeviceSvc.SoftwareRevision;
                args.Result = true;
            };

            // Hardware Rev
            Device3051SMV.Instance.IdentificationHardwareRev.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.IdentificationHardwareRev.Value = SystemState.Instance.DeviceSvc.HardwareRevision;
                args.Result = true;
            };
        }
        #endregion =====================================================================


        #region ==[Common Device Configuration]======================================

        /// <summary>
        /// Registers read handlers for alarm direction and the four alarm and saturation current
        /// levels. No write handlers are attached, so this code never changes those levels on the
        /// device.
        /// </summary>
        private static void InitAlarmSatLevels()
        {
            // Alarm and Saturation
            Device3051SMV.Instance.AlarmDirection.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.AlarmDirection.Value = SystemState.Instance.DeviceSvc.AnalogAlarmDirection;
                args.Result = true;
            };

            Device3051SMV.Instance.AlarmHighCurrent.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                // The cast to double converts the service's numeric level to the singleton's
                // double type. Each of the four level handlers fetches AlarmSaturationLevels on
                // its own instead of sharing one fetched object.
                Device3051SMV.Instance.AlarmHighCurrent.Value = (double)SystemState.Instance.DeviceSvc.AlarmSaturationLevels.HighAlarm;
                args.Result = true;
            };
            Device3051SMV.Instance.AlarmLowCurrent.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.AlarmLowCurrent.Value = (double)SystemState.Instance.DeviceSvc.AlarmSaturationLevels.LowAlarm;
                args.Result = true;
            };
            Device3051SMV.Instance.AlarmHighSaturation.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.AlarmHighSaturation.Value = (double)SystemState.Instance.DeviceSvc.AlarmSaturationLevels.HighSaturation;
                args.Result = true;
            };
            Device3051SMV.Instance.AlarmLowSaturation.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null) { args.Result = false; return; }
                Device3051SMV.Instance.AlarmLowSaturation.Value = (double)SystemState.Instance.DeviceSvc.AlarmSaturationLevels.LowSaturation;
                args.Result = true;
            };
        }

        /// <summary>
        /// Builds the LCD screen selection from the singleton's checkbox values rather than from
        /// the device, and hands it back to the caller. Example: if only LcdFlowRate and
        /// LcdTotalizer are true, the result is FlowRateScreen | TotalizerScreen. If every box is
        /// false, the result stays NoScreens.
        /// </summary>
        private static UserSelectableScreens InitLcdScreens()
        {
            // The selection starts empty, so each true checkbox below adds exactly one flag with
            // bitwise OR and none are removed.
            UserSelectableScreens screens = UserSelectableScreens.NoScreens;

            if (Device3051SMV.Instance.LcdAbsolutePress.Value)
                screens = screens | UserSelectableScreens.AbsolutePressScreen;

            if (Device3051SMV.Instance.LcdDiffPress.Value)
                screens = screens | UserSelectableScreens.DiffPressScreen;

            if (Device3051SMV.Instance.LcdEnergyRate.Value)
                screens = screens | UserSelectableScreens.EnergyRateScreen;

            if (Device3051SMV.Instance.LcdFlowRate.Value)
                screens = screens | UserSelectableScreens.FlowRateScreen;

            if (Device3051SMV.Instance.LcdGagePress.Value)
                screens = screens | UserSelectableScreens.GagePressScreen;

            if (Device3051SMV.Instance.LcdModuleTemp.Value)
                screens = screens | UserSelectableScreens.ModuleTempScreen;

            // The output percent checkbox maps to the flag named OutputScreen, whose name differs
            // from the checkbox name.
            if (Device3051SMV.Instance.LcdOutputPercent.Value)
                screens = screens | UserSelectableScreens.OutputScreen;

            if (Device3051SMV.Instance.LcdProcessTemp.Value)
                screens = screens | UserSelectableScreens.ProcessTempScreen;

            if (Device3051SMV.Instance.LcdTotalizer.Value)
                screens = screens | UserSelectableScreens.TotalizerScreen;

            // The order of the checks does not matter, because OR-ing the same set of flags gives
            // the same result in any order.
            return screens;
        }
        #endregion ==============================================
    }
}
