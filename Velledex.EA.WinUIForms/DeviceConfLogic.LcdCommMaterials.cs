/*
 * Wires the LCD screen, communication and materials properties of the Device3051SMV singleton to
 * the device service held in SystemState. It does this by subscribing ReadValue and WriteValue
 * handlers to each property. A read handler copies the service's current value into the property's
 * Value, and a write handler pushes property values back to the service. Both kinds of handler
 * report through DeviceIOEventArgs.Result and set it to false when SystemState has no device
 * service. LCD screens are single bits of one LcdAssignments word, while burst slots and material
 * settings go out as groups, so a write to any member resends its siblings from their current
 * property values. The Init methods only subscribe handlers, so each extra call attaches a
 * duplicate set that runs on every later read and write.
 */
using System;

using Velledex.EA.Entities;
using Velledex.EA.Communication;
using Velledex.Common.SvcLogic;

namespace Velledex.EA.WinUIForms
{
    public static partial class DeviceConfLogic
    {
        #region Initialization
        /// <summary>
        /// Subscribes one read and one write handler to each of the nine LCD screen properties.
        /// Every read takes its bool from a single bit of DeviceSvc.LcdAssignments. Every write
        /// replaces the whole LcdAssignments value with the result of InitLcdScreens, so changing
        /// one screen stores a complete assignment rather than flipping one bit.
        /// </summary>
        private static void InitLcdSetup()
        {
            // SystemState.Instance.DeviceSvc is fetched inside the delegate each time the event
            // fires rather than captured at subscription, so the handlers act on whichever service
            // is current at that moment and fail cleanly while there is none.
            Device3051SMV.Instance.LcdDiffPress.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    // A false Result tells whoever raised the read that no value was obtained, and
                    // this handler leaves the property's Value untouched.
                    args.Result = false;
                    return;
                }

                // ANDing with mask 1 leaves either 0 or 1, so comparing to 1 tests bit 0. Example:
                // if LcdAssignments is 261 (binary 1 0000 0101), then 261 & 1 = 1 and this screen
                // reads true.
                Device3051SMV.Instance.LcdDiffPress.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToByte("00000001", 2)) == 1;
                args.Result = true;
            };

            // The write handler ignores which screen raised it, and it does not check this
            // property's own Value. It rebuilds the full assignment, so all nine write handlers
            // behave the same way.
            Device3051SMV.Instance.LcdDiffPress.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                // Result becomes true only after the service property is assigned. An exception
                // from InitLcdScreens or from the LcdAssignments setter propagates out of the
                // handler instead of turning into a false Result.
                args.Result = true;
            };

            Device3051SMV.Instance.LcdAbsolutePress.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Mask 2 tests bit 1, and the comparison must be against 2, not 1, because the AND
                // yields the mask itself when the bit is set. With the 261 example, 261 & 2 = 0,
                // so this screen reads false.
                Device3051SMV.Instance.LcdAbsolutePress.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToByte("00000010", 2)) == 2;
                args.Result = true;
            };

            Device3051SMV.Instance.LcdAbsolutePress.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                args.Result = true;
            };

            Device3051SMV.Instance.LcdGagePress.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Mask 4 tests bit 2. With the 261 example, 261 & 4 = 4, so this screen reads
                // true.
                Device3051SMV.Instance.LcdGagePress.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToByte("00000100", 2)) == 4;
                args.Result = true;
            };

            Device3051SMV.Instance.LcdGagePress.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                args.Result = true;
            };

            Device3051SMV.Instance.LcdProcessTemp.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Mask 8 tests bit 3. With the 261 example, 261 & 8 = 0, so this screen reads
                // false.
                Device3051SMV.Instance.LcdProcessTemp.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToByte("00001000", 2)) == 8;
                args.Result = true;
            };

            Device3051SMV.Instance.LcdProcessTemp.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                args.Result = true;
            };


            Device3051SMV.Instance.LcdModuleTemp.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Mask 16 tests bit 4. The parsed byte mask is promoted to int for the AND, so
                // comparing the result to the int 16 is exact.
                Device3051SMV.Instance.LcdModuleTemp.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToByte("00010000", 2)) == 16;
                args.Result = true;
            };

            Device3051SMV.Instance.LcdModuleTemp.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                args.Result = true;
            };


            Device3051SMV.Instance.LcdFlowRate.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Mask 64 tests bit 6. Bit 5 (mask 32) belongs to LcdOutputPercent further down,
                // so these handlers do not follow bit order.
                Device3051SMV.Instance.LcdFlowRate.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToByte("01000000", 2)) == 64;
                args.Result = true;
            };

            Device3051SMV.Instance.LcdFlowRate.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                args.Result = true;
            };

            Device3051SMV.Instance.LcdEnergyRate.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Mask 128 tests bit 7, the highest bit an eight-digit binary string can give
                // through Convert.ToByte.
                Device3051SMV.Instance.LcdEnergyRate.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToByte("10000000", 2)) == 128;
                args.Result = true;
            };

            Device3051SMV.Instance.LcdEnergyRate.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                args.Result = true;
            };

            Device3051SMV.Instance.LcdTotalizer.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Bit 8 (mask 256) does not fit in a byte, so this mask is parsed with
                // Convert.ToUInt16. Convert.ToByte would throw OverflowException for a nine-digit
                // string. The (ushort) cast on LcdAssignments keeps bits 0 to 15, so bit 8
                // survives the test. With the 261 example, 261 & 256 = 256, so the totalizer
                // screen reads true.
                Device3051SMV.Instance.LcdTotalizer.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToUInt16("0000000100000000", 2)) == 256;
                args.Result = true;
            };

            Device3051SMV.Instance.LcdTotalizer.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                args.Result = true;
            };

            Device3051SMV.Instance.LcdOutputPercent.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Mask 32 tests bit 5, the one bit between the module temperature (16) and flow
                // rate (64) masks. Together the nine handlers use bits 0 to 8.
                Device3051SMV.Instance.LcdOutputPercent.Value = ((ushort)SystemState.Instance.DeviceSvc.LcdAssignments & Convert.ToByte("00100000", 2)) == 32;
                args.Result = true;
            };

            Device3051SMV.Instance.LcdOutputPercent.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling of LCD Screens.  This could be it's own IO class, but the set will be simple enough not to warrant it.
                // Properties will read the instance cached values from the device
                SystemState.Instance.DeviceSvc.LcdAssignments = InitLcdScreens();
                args.Result = true;
            };
   
        }

        #region Communication

        /// <summary>
        /// Create the communication settings from the properties
        /// </summary>
        private static DeviceSettings InitCommunicationSettings()
        {
            // Both fields come from the properties, not from the service. The polling address and
            // loop mode writes therefore always send the pair together, and the .Value.Value
            // unwrap needs both properties to already hold a value. The polling address is cast to
            // byte for DeviceSettings.
            var newSettings = new DeviceSettings()
            {
                PollingAddress = (byte)Device3051SMV.Instance.CommPollingAddress.Value.Value,
                LoopCurrentMode = Device3051SMV.Instance.CommLoopMode.Value.Value
            };
            return newSettings;
        }

        /// <summary>
        /// Helper method to set the device burst variable list
        /// </summary>
        private static void SetBurstDeviceVariables()
        {
            // Collects the four burst slot properties in slot order 0 to 3 and sends them in one
            // call. Writing any slot therefore resends the other three from their current property
            // values, and every slot must hold a value for the unwraps to succeed. DeviceSvc is
            // not checked here, so callers must check it first, as the slot write handlers do.
            SystemState.Instance.DeviceSvc.SetBurstDeviceVariables(new DeviceVariableCode[] {  Device3051SMV.Instance.CommBurstSlot0.Value.Value, 
                                                                                               Device3051SMV.Instance.CommBurstSlot1.Value.Value, 
                                                                                               Device3051SMV.Instance.CommBurstSlot2.Value.Value, 
                                                                                               Device3051SMV.Instance.CommBurstSlot3.Value.Value});
        }

        /// <summary>
        /// Initialize the Communcation setup
        /// </summary>
        private static void InitCommSetup()
        {
            // Setup the polling address delegates
            Device3051SMV.Instance.CommPollingAddress.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                // Same guard as the LCD handlers: with no device service the read reports false
                // and the property keeps its old value.
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Reads from the service's current CommunicationSettings object, which is the
                // object both write handlers below replace wholesale.
                Device3051SMV.Instance.CommPollingAddress.Value = SystemState.Instance.DeviceSvc.CommunicationSettings.PollingAddress;
                args.Result = true;
            };

            Device3051SMV.Instance.CommPollingAddress.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // A fresh settings object built from both properties replaces the old one, so the
                // current loop mode property value is written along with the new polling address.
                SystemState.Instance.DeviceSvc.CommunicationSettings = InitCommunicationSettings();
                args.Result = true;
            };

            // setup the loop mode delegates
            Device3051SMV.Instance.CommLoopMode.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The loop mode comes from the same CommunicationSettings object as the polling
                // address, so both reads reflect the last settings object stored on the service.
                Device3051SMV.Instance.CommLoopMode.Value = SystemState.Instance.DeviceSvc.CommunicationSettings.LoopCurrentMode;
                args.Result = true;
            };

            Device3051SMV.Instance.CommLoopMode.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Mirrors the polling address write: the new loop mode is sent together with
                // whatever the polling address property currently holds.
                SystemState.Instance.DeviceSvc.CommunicationSettings = InitCommunicationSettings();
                args.Result = true;
            };

            // Setup Burst Enable Delegates
            Device3051SMV.Instance.CommBurstEnable.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // The service keeps burst mode as a bool and the property keeps a SwitchState, so
                // true maps to On and false to Off.
                Device3051SMV.Instance.CommBurstEnable.Value = SystemState.Instance.DeviceSvc.BurstMode ? SwitchState.On: SwitchState.Off;

                args.Result = true;
            };

            Device3051SMV.Instance.CommBurstEnable.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Only SwitchState.On enables burst mode; any other property value writes false.
                SystemState.Instance.DeviceSvc.BurstMode = Device3051SMV.Instance.CommBurstEnable.Value == SwitchState.On;
                args.Result = true;
            };

            // Setup the Burst delegates
            Device3051SMV.Instance.CommBurstOption.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // The burst command is read from BurstModeConfiguration. The write below goes
                // through SetBurstModeCommandNumber instead of assigning the configuration.
                Device3051SMV.Instance.CommBurstOption.Value = SystemState.Instance.DeviceSvc.BurstModeConfiguration.BurstModeCommand;

                args.Result = true;
            };

            Device3051SMV.Instance.CommBurstOption.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // The unwrap requires the property to hold a command value. Only the command
                // number is sent, and the slot list is left to the slot handlers.
                SystemState.Instance.DeviceSvc.SetBurstModeCommandNumber(Device3051SMV.Instance.CommBurstOption.Value.Value);
                args.Result = true;
            };

            // Setup Burst Delegates
            Device3051SMV.Instance.CommBurstSlot0.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Each slot read copies one element of BurstVariableSlots by fixed index, so slot
                // N of the property set always mirrors index N on the service.
                Device3051SMV.Instance.CommBurstSlot0.Value = SystemState.Instance.DeviceSvc.BurstModeConfiguration.BurstVariableSlots[0];

                args.Result = true;
            };

            // All four slot write handlers do the same thing. It does not matter which slot
            // changed, because the service always receives the full four-entry list built in slot
            // order.
            Device3051SMV.Instance.CommBurstSlot0.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling to gather the values from properties and then set
                SetBurstDeviceVariables();
                args.Result = true;
            };

            Device3051SMV.Instance.CommBurstSlot1.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                Device3051SMV.Instance.CommBurstSlot1.Value = SystemState.Instance.DeviceSvc.BurstModeConfiguration.BurstVariableSlots[1];

                args.Result = true;
            };

            Device3051SMV.Instance.CommBurstSlot1.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling to gather the values from properties and then set
                SetBurstDeviceVariables();
                args.Result = true;
            };

            Device3051SMV.Instance.CommBurstSlot2.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                Device3051SMV.Instance.CommBurstSlot2.Value = SystemState.Instance.DeviceSvc.BurstModeConfiguration.BurstVariableSlots[2];

                args.Result = true;
            };

            Device3051SMV.Instance.CommBurstSlot2.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling to gather the values from properties and then set
                SetBurstDeviceVariables();
                args.Result = true;
            };

            Device3051SMV.Instance.CommBurstSlot3.ReadValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Slot 3 reads index 3, so the service's slot collection needs at least four
                // entries or the indexer throws.
                Device3051SMV.Instance.CommBurstSlot3.Value = SystemState.Instance.DeviceSvc.BurstModeConfiguration.BurstVariableSlots[3];

                args.Result = true;
            };

            Device3051SMV.Instance.CommBurstSlot3.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling to gather the values from properties and then set
                SetBurstDeviceVariables();
                args.Result = true;
            };
        }
        #endregion

        /// <summary>
        /// Sends process connector, connector material and O-ring material as one set, taking all
        /// three from their properties. Each of the three write handlers therefore resends the
        /// other two from their current property values. All three properties must hold a value.
        /// DeviceSvc is not checked here, so callers must check it first.
        /// </summary>
        private static void SetStaticDataSet1()
        {
            SystemState.Instance.DeviceSvc.SetStaticDataSet1(Device3051SMV.Instance.MatlConnector.Value.Value,
                Device3051SMV.Instance.MatlConnectorMaterial.Value.Value,
                Device3051SMV.Instance.MatlORingMaterial.Value.Value);
        }

        /// <summary>
        /// Sends drain vent material, remote seal type, remote seal fill fluid, remote seal
        /// isolator material and remote seal number in that argument order. This is not the order
        /// in which the handlers below are subscribed, so check positions when editing. The seal
        /// number is cast to short for the call, and all five properties must hold a value.
        /// </summary>
        private static void SetStaticDataSet2()
        {
            SystemState.Instance.DeviceSvc.SetStaticDataSet2(Device3051SMV.Instance.MatlDrainVentMaterial.Value.Value,
                Device3051SMV.Instance.MatlRemSealType.Value.Value,
                Device3051SMV.Instance.MatlRemSealFillFluid.Value.Value,
                Device3051SMV.Instance.MatlRemSealIsoMaterial.Value.Value,
                (short)Device3051SMV.Instance.MatlRemSealNumber.Value.Value);
        }

        /// <summary>
        /// Subscribes handlers for the materials properties. Sensor type, sensor configuration,
        /// isolator material and fill fluid get only a read handler. Connector, connector material
        /// and O-ring material writes go through SetStaticDataSet1. Drain vent, remote seal number
        /// and remote seal type writes go through SetStaticDataSet2.
        /// </summary>
        private static void InitMaterialsConstruction()
        {
            Device3051SMV.Instance.MatlSensorType.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // ModuleTypeCode is cast to the nullable SensorCode type that the property holds.
                // The next three module reads cast the same way to their own nullable enum types.
                Device3051SMV.Instance.MatlSensorType.Value = (SensorCode?)SystemState.Instance.DeviceSvc.StaticData.ModuleTypeCode;
                args.Result = true;
            };

            Device3051SMV.Instance.MatlSensorConfig.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Like the sensor type, the module configuration has no write handler, so these
                // module values can only flow from the service into the properties.
                Device3051SMV.Instance.MatlSensorConfig.Value = (SensorConfigCode?)SystemState.Instance.DeviceSvc.StaticData.ModuleConfigurationTypeCode;
                args.Result = true;
            };

            Device3051SMV.Instance.MatlIsolatorMaterial.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                Device3051SMV.Instance.MatlIsolatorMaterial.Value = (SensorIsolatorMaterialCode?)SystemState.Instance.DeviceSvc.StaticData.ModuleIsolatorMaterial;
                args.Result = true;
            };

            Device3051SMV.Instance.MatlFillFluid.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                Device3051SMV.Instance.MatlFillFluid.Value = (SensorFillFluidCode?)SystemState.Instance.DeviceSvc.StaticData.ModuleFillFluid;
                args.Result = true;
            };

            Device3051SMV.Instance.MatlConnector.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Connector, connector material and O-ring material are assigned from StaticData
                // without a cast, unlike the module fields above.
                Device3051SMV.Instance.MatlConnector.Value = SystemState.Instance.DeviceSvc.StaticData.ProcessConnector;
                args.Result = true;
            };

            // Writing any member of the first set calls SetStaticDataSet1, which reads all three
            // properties. A member that has never been read or set can stop the write.
            Device3051SMV.Instance.MatlConnector.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling so other parameters don't get reset
                SetStaticDataSet1();
                args.Result = true;
            };

            Device3051SMV.Instance.MatlConnectorMaterial.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                Device3051SMV.Instance.MatlConnectorMaterial.Value = SystemState.Instance.DeviceSvc.StaticData.ProcessConnectorMaterial;
                args.Result = true;
            };

            Device3051SMV.Instance.MatlConnectorMaterial.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling so other parameters don't get reset
                SetStaticDataSet1();
                args.Result = true;
            };

            Device3051SMV.Instance.MatlORingMaterial.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                Device3051SMV.Instance.MatlORingMaterial.Value = SystemState.Instance.DeviceSvc.StaticData.ORingMaterial;
                args.Result = true;
            };

            Device3051SMV.Instance.MatlORingMaterial.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling so other parameters don't get reset
                SetStaticDataSet1();
                args.Result = true;
            };

            Device3051SMV.Instance.MatlDrainVentMaterial.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Drain vent material belongs to the second static data set, read directly from
                // StaticData.
                Device3051SMV.Instance.MatlDrainVentMaterial.Value = SystemState.Instance.DeviceSvc.StaticData.DrainVentMaterial;
                args.Result = true;
            };

            // Any write to a second-set property resends all five second-set values, including the
            // remote seal isolator material and fill fluid properties.
            Device3051SMV.Instance.MatlDrainVentMaterial.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling so other parameters don't get reset
                SetStaticDataSet2();
                args.Result = true;
            };

            Device3051SMV.Instance.MatlRemSealNumber.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // The remote seal number is stored without conversion here, but SetStaticDataSet2
                // casts it to short when writing.
                Device3051SMV.Instance.MatlRemSealNumber.Value = SystemState.Instance.DeviceSvc.StaticData.RemoteSealNumber;
                args.Result = true;
            };

            Device3051SMV.Instance.MatlRemSealNumber.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling so other parameters don't get reset
                SetStaticDataSet2();
                args.Result = true;
            };

            Device3051SMV.Instance.MatlRemSealType.ReadValue += delegate (object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Remote seal type is the last inline pair; the remaining materials handlers are
                // named methods.
                Device3051SMV.Instance.MatlRemSealType.Value = SystemState.Instance.DeviceSvc.StaticData.RemoteSealType;
                args.Result = true;
            };

            Device3051SMV.Instance.MatlRemSealType.WriteValue += delegate(object sender, DeviceIOEventArgs args)
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Special handling so other parameters don't get reset
                SetStaticDataSet2();
                args.Result = true;
            };

            // The remote seal's isolator material and fill fluid (handlers in piece .10).
            Device3051SMV.Instance.MatlRemSealIsoMaterial.ReadValue += doIOoutputSealIsoMat;
            // These are named methods rather than anonymous delegates, so they can be removed
            // again with -= by name. The inline delegates above cannot be unsubscribed that way.
            Device3051SMV.Instance.MatlRemSealIsoMaterial.WriteValue += doIOoutputSealIsoMat_Set2;
            Device3051SMV.Instance.MatlRemSealFillFluid.ReadValue += doIOoutputSealFillFluid;
            Device3051SMV.Instance.MatlRemSealFillFluid.WriteValue += doIOoutputSealFillFluid_Set2;

            // The sensor presence flags are bits of the static data's status (handlers in piece .10).
            Device3051SMV.Instance.MatlSensorDP.ReadValue += doIOoutputSensorDP;
            // The four sensor flags subscribe only ReadValue, so this method gives them no write
            // path.
            Device3051SMV.Instance.MatlSensorAP.ReadValue += doIOoutputSensorAP;
            Device3051SMV.Instance.MatlSensorGP.ReadValue += doIOoutputSensorGP;
            Device3051SMV.Instance.MatlSensorPT.ReadValue += doIOoutputSensorPT;
        }
        #endregion
    }
}
