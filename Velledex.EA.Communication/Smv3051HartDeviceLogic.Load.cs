/*
 * Reads parameter groups from a 3051 SMV transmitter over HART into a Device3051SMV model, and
 * writes temperature and custom unit settings back to the device. Each Load method fetches one
 * group, then stores every value with Set, or with SetIfNotChanged when skipModified is true. All
 * device access uses the same retry loop: a CommunicationException goes to OnReadError (or
 * ProcessUploadException on writes), and a true answer repeats the request. Results are combined
 * by OR-ing DeviceReturnCodes flags, so one call can report both Warning and Error. The shared
 * progressPercent field is advanced between steps, and LoadCheckExit is checked so a long load can
 * stop early and return the flags gathered so far.
 */
using System;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.HartProtocol;
using Velledex.EA.Communication.Downloaders;
using System.ComponentModel;

namespace Velledex.EA.Communication
{
    /// <summary>
    /// Класс, получает параметры преобразователя 3051 SMV
    /// </summary>
    public partial class Smv3051HartDeviceLogic : IDisposable
    {
        /// <summary>
        /// Writes the temperature unit for one device variable, but only when the property has a
        /// pending change; otherwise it returns NoErrors and makes no request. A failed write is
        /// repeated for as long as ProcessUploadException returns true.
        /// </summary>
        private DeviceReturnCodes WritePropertyTempUnits(DeviceVariableCode variable, DeviceProperty<TemperatureUnit?> unit)
        {
            var deviceReturnCode = DeviceReturnCodes.NoErrors;
            //хранит состояние о том, заменено ли старое значение (DeviceProperte<T>.Value) новым (DeviceProperte<T>.NewValue)
            if (unit.Changed)
            {
                // When unit.Changed is true, unit.Value must not be null, because reading .Value
                // of an empty Nullable throws InvalidOperationException, and that exception is not
                // caught here.
                var unitsCode = new UnitsCode {TemperatureUnits = unit.Value.Value};

                while (true) //Повтор операции записи при ошибке
                {
                    try
                    {
                        // This replaces NoErrors with the device's own code, so any Warning or
                        // Error from the device is returned as is.
                        deviceReturnCode = SetDeviceVariableUnits(variable, unitsCode);
                        unit.Submit(); //всё работает сработало
                    }
                    catch (CommunicationException ex)
                    {
                        // A true answer runs the whole try block again, including the unit
                        // request.
                        if (ProcessUploadException(ex))
                        {
                            continue;
                        }
                        else
                        {
                            // When the exception stops the loop, the assignment above never ran,
                            // so the result is NoErrors OR Error, which is Error.
                            deviceReturnCode |= DeviceReturnCodes.Error;
                        }
                    }
                    break;
                }
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Считать пользовательские единицы измерения
        /// </summary>
        private CustomUnitDto ReadCustomUnits(DeviceVariableCode deviceVariable)
        {
            // Stays null if reading is abandoned, so callers must handle a null result.
            CustomUnitDto result = null;

            while (true) //Повтор чтения при ошибке
            {
                try
                {
                    result = GetCustomUnits(deviceVariable);
                }
                catch (CommunicationException ex)
                {
                    // ProcessDevLoadException passes the exception to OnReadError; a true result
                    // repeats the read, and a false result leaves result as null.
                    if (ProcessDevLoadException(ex))
                    {
                        continue;
                    }
                    else
                    {
                        break; //Чтение прошло неудачно
                    }
                }
                break; //Чтение прошло удачно
            }

            return result;
        }

        /// <summary>
        /// Merges the user's properties with the custom unit record read from the device, then
        /// writes the record back if any of the three properties changed. The merge works in both
        /// directions: a changed property overwrites the field in customUnits, while an unchanged
        /// property is refreshed from the device value. customUnits is edited in place and must not
        /// be null, so a null from ReadCustomUnits cannot be passed here.
        /// </summary>
        private DeviceReturnCodes UpdateAndWriteCustomUnits(DeviceVariableCode deviceVariable, CustomUnitDto customUnits,
                                                        DeviceProperty<string> unitLabel, IDeviceProperty baseUnit,
                                                        DeviceProperty<double?> scalingFactor)
        {
            var writeCustomUnitsReturnCode = DeviceReturnCodes.NoErrors;

            //? ScaleFoctor
            if (scalingFactor.Changed)
            {
                // If the factor was changed to null, customUnits keeps the scaling factor it
                // already had, yet the write below can still run because Changed is true.
                if (scalingFactor.Value != null)
                {
                    // The double is narrowed to float, so precision beyond single precision is
                    // lost. For example, 0.1 is sent as about 0.100000001.
                    customUnits.ScalingFactor = (float)scalingFactor.Value.Value;
                }
            }
            else
            {
                // When the base unit code is 250 and the label is empty, the device factor is
                // reported as null instead of its stored number. LoadFlowRateCustomUnits applies
                // the same rule.
                var isBaseUnitUnused = customUnits.BaseUnit.Unit == 250;
                if (string.IsNullOrEmpty(customUnits.UnitString) && isBaseUnitUnused)
                    scalingFactor.Set(null);
                else
                    scalingFactor.Set(customUnits.ScalingFactor);
            }
            
            //? UnitString
            if (unitLabel.Changed)
            {
                // The label goes into the record unchanged, including a null or empty string.
                customUnits.UnitString = unitLabel.Value;
            }
            else
            {
                // The property takes the device label so it matches what the device holds.
                unitLabel.Set(customUnits.UnitString);
            }

            // baseUnit is part of this check, but its value is not copied into customUnits here,
            // so the write sends whatever BaseUnit the record already holds.
            if (scalingFactor.Changed || baseUnit.Changed || unitLabel.Changed)
            {
                var repeat = true;

                while (repeat)
                {
                    // repeat is cleared at the start of each pass and set again only when a failed
                    // exchange is to be retried, so a successful or refused write ends the loop.
                    repeat = false;
                    try
                    {
                        var returnCode = SetCustomUnits(deviceVariable, customUnits);

                        // Only exact Warning and Error values are matched. A Warning still commits
                        // all three properties, any other value that is not Error commits them
                        // too, and only Error leaves them uncommitted.
                        switch (returnCode)
                        {
                            case DeviceReturnCodes.Warning:
                                writeCustomUnitsReturnCode |= DeviceReturnCodes.Warning;
                                scalingFactor.Commit();
                                baseUnit.Commit();
                                unitLabel.Commit();
                                break;
                            // Nothing is committed, so the three properties keep their changed
                            // state and the same values can be written again later.
                            case DeviceReturnCodes.Error:
                                writeCustomUnitsReturnCode |= DeviceReturnCodes.Error;
                                break;
                            default:
                                scalingFactor.Commit();
                                baseUnit.Commit();
                                unitLabel.Commit();
                                break;
                        }
                    } catch (CommunicationException ex)
                    {
                        // When the exception is not retried, no Commit runs for this attempt, and
                        // the Error flag is added to the result.
                        if (ProcessUploadException(ex)) repeat = true;
                        else writeCustomUnitsReturnCode |= DeviceReturnCodes.Error;
                    }
                }
            }

            return writeCustomUnitsReturnCode;
        }

        /// <summary>
        /// Read-side counterpart of ProcessUploadException. It passes the exception to OnReadError,
        /// and a true result tells the caller to repeat the read.
        /// </summary>
        private bool ProcessDevLoadException(CommunicationException ex)
        {
            return OnReadError(ex);
        }

        /// <summary>
        /// Loads fluid data through a CommonFluidDownloader that shares this object's hart3051
        /// connection and errors collection. Its progress is mapped into this class's
        /// progressPercent, and its read errors are re-raised from this object.
        /// </summary>
        private DeviceReturnCodes LoadFluidData(Entities.Fluid fluid)
        {
            CommonFluidDownloader fluidDownloader =
                new CommonFluidDownloader(fluid, this.hart3051, errors);
            fluidDownloader.ProgressChanged += LoadFluidData_ProgressChanged;
            fluidDownloader.ReadError += Downloader_ReadError;
            // This call blocks until LoadData returns, so progress and error events arrive during
            // it, while the handlers are attached.
            var result =
                fluidDownloader.LoadData();
            fluidDownloader.ProgressChanged -= FluidData_ProgressChanged;
            fluidDownloader.ReadError -= Downloader_ReadError;

            return result;
        }

        /// <summary>
        /// Maps the downloader's 0–100 percent onto 4–37 with integer division. For example, 50
        /// gives 4 + 16 = 20, and 100 gives 4 + 33 = 37.
        /// </summary>
        private void LoadFluidData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPercent = 4 + e.ProgressPercentage / 3;
        }

        /// <summary>
        /// Re-raises the downloader's error event with this object as the sender, so subscribers
        /// never see the internal downloader. Nothing is raised when there are no subscribers.
        /// </summary>
        private void Downloader_ReadError(object sender, ReadEventArgs e)
        {
            if (ReadError != null)
                ReadError(this, e);
        }

        /// <summary>
        /// Maps 0–100 onto 57–69, because 100 / 8 is 12 with integer division.
        /// </summary>
        private void FluidData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPercent = 57 + e.ProgressPercentage / 8;
        }

        /// <summary>
        /// Same as LoadFluidData, but it calls LoadDataUnion and reports progress in its own range.
        /// </summary>
        private DeviceReturnCodes LoadFluidDataUnion(Entities.Fluid fluid)
        {
            CommonFluidDownloader fluidDownloader =
                new CommonFluidDownloader(fluid, this.hart3051, errors);
            fluidDownloader.ProgressChanged += LoadFluidDataUnion_ProgressChanged;
            fluidDownloader.ReadError += Downloader_ReadError;
            var result = fluidDownloader.LoadDataUnion();
            fluidDownloader.ProgressChanged -= FluidData_ProgressChanged;
            fluidDownloader.ReadError -= Downloader_ReadError;

            return result;
        }

        /// <summary>
        /// Maps 0–100 onto 40–73. For example, 30 gives 40 + 10 = 50.
        /// </summary>
        private void LoadFluidDataUnion_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPercent = 40 + e.ProgressPercentage / 3;
        }

        /// <summary>
        /// Maps 0–100 onto 70–84, because 100 / 7 is 14 with integer division.
        /// </summary>
        private void FluidDataUnion_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPercent = 70 + e.ProgressPercentage / 7;
        }

        /// <summary>
        /// чтение блока конфигурации во время загрузки
        /// </summary>
        private FlowRuntimeBlock ReadRuntimeFlowConfigurationBlockDuringLoad(short blockNimber)
        {
            // Reads one flow configuration block and sorts errors by kind. A communication error
            // is retried while OnReadError agrees, and is rethrown to the caller otherwise. Any
            // other CommunicationException is added to errors and gives a null result, so callers
            // must check for null.
            FlowRuntimeBlock value;
            while (true)
            {
                try
                {
                    value = ReadRuntimeFlowConfigurationBlock(blockNimber);
                }
                catch (CommunicationException exc)
                {
                    if (exc.IsCommunicationError)
                    {
                        if (OnReadError(exc))
                        {
                            continue;
                        }
                        else
                        {
                            // The bare throw rethrows the original exception with its stack trace,
                            // ending the load step at the caller.
                            throw;
                        }
                    }
                    else
                    {
                        // A device-level error is only recorded, so the load can go on without
                        // this block.
                        errors.Add(exc);
                        value = null;
                    }
                }
                break;
            }
            return value;
        }


        /// <summary>
        /// Loads primary element data and returns, through the out parameter, the ID the downloader
        /// worked out. LoadPeDataUnion needs that ID, so this method must run before it for the
        /// same primary element.
        /// </summary>
        private DeviceReturnCodes LoadPe(PrimaryElement primaryElement, out PrimaryElementHelpers.PrimaryElementID primaryId)
        {
            CommonPeDownloader peDownloader =
                new CommonPeDownloader(primaryElement, this.hart3051, errors);
            peDownloader.ProgressChanged += LoadPeDownloader_ProgressChanged;
            peDownloader.ReadError += Downloader_ReadError;
            var result = peDownloader.LoadData();
            // ID is read after LoadData, because the downloader sets it during the load.
            primaryId = peDownloader.ID;
            peDownloader.ProgressChanged -= PeDownloader_ProgressChanged;
            peDownloader.ReadError -= Downloader_ReadError;

            return result;
        }

        /// <summary>
        /// Maps 0–100 onto 70–86. For example, 60 gives 70 + 10 = 80.
        /// </summary>
        private void LoadPeDownloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPercent = 70 + e.ProgressPercentage / 6;
        }

        /// <summary>
        /// Maps 0–100 onto 84–91, because 100 / 13 is 7 with integer division.
        /// </summary>
        private void PeDownloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPercent = 84 + e.ProgressPercentage / 13;
        }

        /// <summary>
        /// Loads the union part of the primary element data with a new downloader. It gets the ID
        /// from LoadPe, because this new instance has not done LoadData and so has no ID of its
        /// own.
        /// </summary>
        private DeviceReturnCodes LoadPeDataUnion(PrimaryElement primaryElement, PrimaryElementHelpers.PrimaryElementID primaryId)
        {
            CommonPeDownloader peDownloader =
                new CommonPeDownloader(primaryElement, this.hart3051, errors);
            peDownloader.ID = primaryId;
            peDownloader.ProgressChanged += LoadPeUnionDownloader_ProgressChanged;
            peDownloader.ReadError += Downloader_ReadError;
            var result = peDownloader.LoadDataUnion();
            peDownloader.ProgressChanged -= PeDownloader_ProgressChanged;
            peDownloader.ReadError -= Downloader_ReadError;

            return result;
        }

        /// <summary>
        /// Maps 0–100 onto 87–90, because 100 / 33 is 3; for example, 66 gives 89.
        /// </summary>
        private void LoadPeUnionDownloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPercent = 87 + e.ProgressPercentage / 33;
        }

        /// <summary>
        /// Maps 0–100 onto 90–95, because 100 / 17 is 5 with integer division.
        /// </summary>
        private void PeUnionDownloader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressPercent = 90 + e.ProgressPercentage / 17;
        }

        /// <summary>
        /// Checks whether the load should stop. When it should, and a connection exists, it also
        /// clears hart3051.Cancel, so the flag does not stay set after the load has ended.
        /// </summary>
        private bool LoadCheckExit()
        {
            var res = CheckExit();
            if (res && hart3051 != null)
            {
                hart3051.Cancel = false;
            }
            return res;
        }

        /// <summary>
        /// Reads flow output settings, then flow rate custom units, then flow rate variable limits,
        /// in that order, moving progress to 46 and 48 between them. An error in one step does not
        /// skip the next; only an exit request, or a communication error returned by a step, ends
        /// the sequence early.
        /// </summary>
        private DeviceReturnCodes LoadFlowRateConfiguration(Device3051SMV device, bool skipModified)
        {
            var deviceReturnCode = LoadFlowOutputConfiguration(device, skipModified);

            //46
            progressPercent = 46;
            // An early exit returns only the flags gathered so far; later steps leave their device
            // properties as they were.
            if (LoadCheckExit())
            {
                return deviceReturnCode;
            }

            deviceReturnCode |= LoadFlowRateCustomUnits(device, skipModified);
            progressPercent = 48;

            if (LoadCheckExit())
            {
                return deviceReturnCode;
            }

            // Damping, sensor limits and minimum span all come from one variable information
            // request, so they are stored together or not at all.
            while (true)
            {
                try
                {
                    var info = GetDeviceVariableInformation(DeviceVariableCode.FlowRate);

                    if (skipModified)
                    {
                        device.FlowRateDamping.SetIfNotChanged(info.DampingValue);
                        device.FlowRateUSL.SetIfNotChanged(info.UpperSensorLimit);
                        device.FlowRateLSL.SetIfNotChanged(info.LowerSensorLimit);
                        device.FlowRateMinimumSpan.SetIfNotChanged(info.MinimumSpan);
                    }
                    else
                    {
                        device.FlowRateDamping.Set(info.DampingValue);
                        device.FlowRateUSL.Set(info.UpperSensorLimit);
                        device.FlowRateLSL.Set(info.LowerSensorLimit);
                        device.FlowRateMinimumSpan.Set(info.MinimumSpan);
                    }
                }
                catch (CommunicationException exc)
                {
                    // OnReadError is asked first for any CommunicationException. A true answer
                    // repeats the request, so a device-level error can also be retried.
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    // A communication error returns Error alone and discards flags from earlier
                    // steps, such as a Warning from LoadFlowRateCustomUnits.
                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Reads the custom unit record for flow rate and copies its base unit code, label and
        /// scaling factor into the device model. Error handling is the same as in the other Load
        /// methods: retry on OnReadError, return Error alone for a communication error, and
        /// otherwise add Error and return.
        /// </summary>
        public DeviceReturnCodes LoadFlowRateCustomUnits(Device3051SMV device, bool skipModified)
        {
            var deviceReturnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    var units = GetCustomUnits(DeviceVariableCode.FlowRate);

                    if (skipModified)
                    {
                        device.FlowRateCustomUnitCode.SetIfNotChanged((int)units.BaseUnit.Unit);
                        device.FlowRateCustomUnitLabel.SetIfNotChanged(units.UnitString);
                        // A base unit code of 250 with an empty or null label sets the factor to
                        // null instead of the device number, the same rule
                        // UpdateAndWriteCustomUnits uses for scalingFactor.
                        if (string.IsNullOrEmpty(units.UnitString) && units.BaseUnit.Unit == 250)
                        {
                            device.FlowRateCustomFactor.SetIfNotChanged(null);
                        }
                        else
                        {
                            device.FlowRateCustomFactor.SetIfNotChanged(units.ScalingFactor);
                        }
                    }
                    else
                    {
                        device.FlowRateCustomUnitCode.Set((int)units.BaseUnit.Unit);
                        device.FlowRateCustomUnitLabel.Set(units.UnitString);
                        if (string.IsNullOrEmpty(units.UnitString) && units.BaseUnit.Unit == 250)
                        {
                            device.FlowRateCustomFactor.Set(null);
                        }
                        else
                        {
                            device.FlowRateCustomFactor.Set(units.ScalingFactor);
                        }
                    }
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Reads the flow output configuration: which parameter drives the flow output, plus the
        /// low flow cutoff value and its unit code. The returned flags follow the same retry and
        /// error rules as the other Load methods.
        /// </summary>
        public DeviceReturnCodes LoadFlowOutputConfiguration(Device3051SMV device, bool skipModified)
        {
            var deviceReturnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    // The property is read inside the try block, so a CommunicationException from
                    // the request is caught and handled here.
                    var config = FlowOutputConfiguration;
                    if (skipModified)
                    {
                        device.FlowRateOutput.SetIfNotChanged(config.FlowOutputParameter);
                        device.DiffPressLowCutoffUnitCode.SetIfNotChanged(config.Units);
                        device.DiffPressLowCutoff.SetIfNotChanged(config.LowFlowCutoffPoint);
                    }
                    else
                    {
                        device.FlowRateOutput.Set(config.FlowOutputParameter);
                        device.DiffPressLowCutoffUnitCode.Set(config.Units);
                        device.DiffPressLowCutoff.Set(config.LowFlowCutoffPoint);
                    }
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }
            return deviceReturnCode;
        }

        /// <summary>
        /// Reads tag, descriptor and date and always stores them with Set; there is no skipModified
        /// option, so any user edits to these three properties are replaced.
        /// </summary>
        public DeviceReturnCodes LoadHartInformation(Device3051SMV device)
        {
            DeviceReturnCodes deviceReturnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    // All three values come from one read, so one failure leaves all three
                    // untouched.
                    var info = CommonHartInformation;

                    device.Tag.Set(info.Tag);
                    device.IdentificationDescriptor.Set(info.Descriptor);
                    device.IdentificationDate.Set(info.Date);
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError) {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Считать номера смв
        /// </summary>
        private DeviceReturnCodes LoadDeviceNumbers(Device3051SMV device, bool skipModified, out VariableInformation varInfo)
        {
            DeviceReturnCodes deviceReturnCode = DeviceReturnCodes.NoErrors;
            // Manufacturer code and device type are read before, and outside, any try block, so an
            // exception from these reads is not retried here and goes to the caller.
            if (skipModified)
            {
                device.IdentificationManufacturer.SetIfNotChanged((ManufacturerCode)ManufacturersCode);
                device.IdentificationModel.SetIfNotChanged(DeviceType);
            }
            else
            {
                device.IdentificationManufacturer.Set((ManufacturerCode)ManufacturersCode);
                device.IdentificationModel.Set(DeviceType);
            }

            progressPercent = 6;

            // varInfo stays null when the load stops before, or fails during, the primary variable
            // request, so callers must check it before use.
            varInfo = null;

            while (true)
            {
                try
                {
                    if (skipModified)
                        device.IdentificationTransmitterSerialNumber.SetIfNotChanged(AssemblyNumber);
                    else
                        device.IdentificationTransmitterSerialNumber.Set(AssemblyNumber);
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            //8
            progressPercent = 8;
            if (LoadCheckExit())
            {
                return deviceReturnCode;
            }

            while (true)
            {
                try
                {
                    // The serial number from this response and the separate DeviceNumber read
                    // share one try block, so a failure in either retries both.
                    varInfo = GetDeviceVariableInformation(DeviceVariableCode.PrimaryVariable);

                    if (skipModified)
                    {
                        device.IdentificationModuleSerialNumber.SetIfNotChanged(varInfo.SerialNumber);
                        device.IdentificationFeatureboardSerialNumber.SetIfNotChanged(DeviceNumber);
                    }
                    else
                    {
                        device.IdentificationModuleSerialNumber.Set(varInfo.SerialNumber);
                        device.IdentificationFeatureboardSerialNumber.Set(DeviceNumber);
                    }
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Reads the four model number strings in order and stores them with Set, ignoring any
        /// pending user edits. Each string has its own retry loop, and progress rises by 2 after
        /// each one, so a full run adds 8.
        /// </summary>
        private DeviceReturnCodes LoadModelNumbers(Device3051SMV device)
        {
            var deviceReturnCode = DeviceReturnCodes.NoErrors;

            var properties = new[] { device.IdentificationModelNumber1, device.IdentificationModelNumber2, device.IdentificationModelNumber3, device.IdentificationModelNumber4, };
            var stringSelects = new[] { ModelStringSelect.OneOfFour, ModelStringSelect.TwoOfFour, ModelStringSelect.ThreeOfFour, ModelStringSelect.FourOfFour };

            // properties and stringSelects are matched by index, so both arrays must keep the same
            // length and order.
            for (var i = 0; i < properties.Length; i++)
            {
                while (true)
                {
                    try
                    {
                        properties[i].Set(GetModelNumberString(stringSelects[i]));
                    }
                    catch (CommunicationException exc)
                    {
                        if (OnReadError(exc))
                        {
                            continue;
                        }

                        if (exc.IsCommunicationError)
                        {
                            return DeviceReturnCodes.Error;
                        }

                        deviceReturnCode |= DeviceReturnCodes.Error;
                    }
                    break;
                }

                // Progress is raised even when this string failed with a non-communication error,
                // and then LoadCheckExit can stop before the next string.
                progressPercent += 2;
                if (LoadCheckExit())
                {
                    return deviceReturnCode;
                }
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Reads the high and low alarm currents and the high and low saturation levels in one
        /// request. Either all four properties are updated or none of them are.
        /// </summary>
        private DeviceReturnCodes LoadAlarmSaturationLevels(Device3051SMV device, bool skipModified)
        {
            DeviceReturnCodes deviceReturnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    var level = AlarmSaturationLevels;

                    if (skipModified)
                    {
                        device.AlarmHighCurrent.SetIfNotChanged(level.HighAlarm);
                        device.AlarmLowCurrent.SetIfNotChanged(level.LowAlarm);
                        device.AlarmHighSaturation.SetIfNotChanged(level.HighSaturation);
                        device.AlarmLowSaturation.SetIfNotChanged(level.LowSaturation);
                    }
                    else
                    {
                        device.AlarmHighCurrent.Set(level.HighAlarm);
                        device.AlarmLowCurrent.Set(level.LowAlarm);
                        device.AlarmHighSaturation.Set(level.HighSaturation);
                        device.AlarmLowSaturation.Set(level.LowSaturation);
                    }
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Turns the display screen bit mask into one flag per LCD property by testing each bit
        /// with a bitwise AND against zero.
        /// </summary>
        private DeviceReturnCodes LoadLcdAssignments(Device3051SMV device, bool skipModified)
        {
            var deviceReturnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    var level = LcdAssignments;

                    if (skipModified)
                    {
                        // Each property is true when its bit is set. For example, a mask that
                        // holds only DifferentialPressure and Totalizer turns on LcdDiffPress and
                        // LcdTotalizer and turns the other seven off. LcdEnergyRate follows
                        // MassFlow, and LcdProcessTemp follows SensitivityTemperature.
                        device.LcdDiffPress.SetIfNotChanged((level & UserSelectableScreens.DifferentialPressure) != 0);
                        device.LcdAbsolutePress.SetIfNotChanged((level & UserSelectableScreens.AbsolutePressure) != 0);
                        device.LcdEnergyRate.SetIfNotChanged((level & UserSelectableScreens.MassFlow) != 0);
                        device.LcdFlowRate.SetIfNotChanged((level & UserSelectableScreens.VolumeFlow) != 0);
                        device.LcdGagePress.SetIfNotChanged((level & UserSelectableScreens.GaugePressure) != 0);
                        device.LcdModuleTemp.SetIfNotChanged((level & UserSelectableScreens.ModuleTemperature) != 0);
                        device.LcdOutputPercent.SetIfNotChanged((level & UserSelectableScreens.PrimaryActual) != 0);
                        device.LcdProcessTemp.SetIfNotChanged((level & UserSelectableScreens.SensitivityTemperature) != 0);
                        device.LcdTotalizer.SetIfNotChanged((level & UserSelectableScreens.Totalizer) != 0);
                    }
                    else
                    {
                        device.LcdDiffPress.Set((level & UserSelectableScreens.DifferentialPressure) != 0);
                        device.LcdAbsolutePress.Set((level & UserSelectableScreens.AbsolutePressure) != 0);
                        device.LcdEnergyRate.Set((level & UserSelectableScreens.MassFlow) != 0);
                        device.LcdFlowRate.Set((level & UserSelectableScreens.VolumeFlow) != 0);
                        device.LcdGagePress.Set((level & UserSelectableScreens.GaugePressure) != 0);
                        device.LcdModuleTemp.Set((level & UserSelectableScreens.ModuleTemperature) != 0);
                        device.LcdOutputPercent.Set((level & UserSelectableScreens.PrimaryActual) != 0);
                        device.LcdProcessTemp.Set((level & UserSelectableScreens.SensitivityTemperature) != 0);
                        device.LcdTotalizer.Set((level & UserSelectableScreens.Totalizer) != 0);
                    }
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Reads the polling address and loop current mode in one request, with the same retry and
        /// error rules as the other Load methods.
        /// </summary>
        private DeviceReturnCodes LoadCommunicationSettings(Device3051SMV device, bool skipModified)
        {
            var deviceReturnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    var settings = CommunicationSettings;
                    if (skipModified)
                    {
                        // The polling address is cast to int, the type CommPollingAddress uses in
                        // this code.
                        device.CommPollingAddress.SetIfNotChanged((int)settings.PollingAddress);
                        device.CommLoopMode.SetIfNotChanged(settings.LoopCurrentMode);
                    }
                    else
                    {
                        device.CommPollingAddress.Set((int)settings.PollingAddress);
                        device.CommLoopMode.Set(settings.LoopCurrentMode);
                    }
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            return deviceReturnCode;
        }

        /// <summary>
        /// Reads the burst enable state first, sets progress to 34, then reads the burst command
        /// and its four variable slots.
        /// </summary>
        private DeviceReturnCodes LoadBirstModeConfiguration(Device3051SMV device, bool skipModified)
        {
            var deviceReturnCode = DeviceReturnCodes.NoErrors;

            // BurstMode is read outside any try block, so a CommunicationException from it goes
            // straight to the caller instead of the retry loop.
            var burstModeEnable = BurstMode ? SwitchState.Enabled : SwitchState.Disabled;
            if (skipModified)
            {
                device.CommBurstEnable.SetIfNotChanged(burstModeEnable);
            }
            else
            {
                device.CommBurstEnable.Set(burstModeEnable);
            }

            //34
            progressPercent = 34;

            while (true)
            {
                try
                {
                    var config = BurstModeConfiguration;
                    if (skipModified)
                    {
                        device.CommBurstOption.SetIfNotChanged(config.BurstModeCommand);
                        // BurstVariableSlots must hold at least four entries. A shorter array
                        // throws IndexOutOfRangeException, which this catch does not handle.
                        device.CommBurstSlot0.SetIfNotChanged(config.BurstVariableSlots[0]);
                        device.CommBurstSlot1.SetIfNotChanged(config.BurstVariableSlots[1]);
                        device.CommBurstSlot2.SetIfNotChanged(config.BurstVariableSlots[2]);
                        device.CommBurstSlot3.SetIfNotChanged(config.BurstVariableSlots[3]);
                    }
                    else
                    {
                        device.CommBurstOption.Set(config.BurstModeCommand);
                        device.CommBurstSlot0.Set(config.BurstVariableSlots[0]);
                        device.CommBurstSlot1.Set(config.BurstVariableSlots[1]);
                        device.CommBurstSlot2.Set(config.BurstVariableSlots[2]);
                        device.CommBurstSlot3.Set(config.BurstVariableSlots[3]);
                    }
                }
                catch (CommunicationException exc)
                {
                    if (OnReadError(exc))
                    {
                        continue;
                    }

                    if (exc.IsCommunicationError)
                    {
                        return DeviceReturnCodes.Error;
                    }

                    deviceReturnCode |= DeviceReturnCodes.Error;
                }
                break;
            }

            return deviceReturnCode;
        }
    }
}
