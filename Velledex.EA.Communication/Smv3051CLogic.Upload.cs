/*
 * Pushes edited values from a Device3051SMV model to the transmitter, one setting at a time. Each
 * step checks whether a model property changed, writes it through a device property or setter, and
 * then calls Submit or Commit on that property; a throw skips that call. A CommunicationException
 * during a write goes to ProcessUploadException, whose true result repeats the same write and
 * whose false result ORs Error into the returned codes, while reads use ProcessDevLoadException
 * instead. Between steps progressPercent is advanced, and either CheckExit returns the codes
 * gathered so far or ThrowIfCanceled throws. UploadCommonDeviceConfiguration chains the damping,
 * identification, alarm, flow output, differential pressure and totalizer uploads, while
 * RefreshDeviceUnits writes custom units first and loads static data before the temperature units
 * that depend on it.
 */
using System;
using System.Globalization;
using Velledex.Common.Calc;
using Unit = Velledex.Common.Calc.Units.Unit;
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    public partial class Smv3051HartDeviceLogic
    {
        /// <summary>
        /// Writes changed upper sensor limits for flow rate and energy rate, converting them into
        /// the units the transmitter stores. Returns NoErrors when neither limit changed.
        /// </summary>
        private DeviceReturnCodes RefreshFlowConfigData(Device3051SMV device, double referenceDensity)
        {
            // Only the result of DoUploadAction replaces this start value, so the codes that
            // action reports are returned unchanged.
            DeviceReturnCodes retCodes = DeviceReturnCodes.NoErrors;

            // Either limit changing starts the action; inside it each limit is tested again, so
            // the one not edited keeps the value already held in FlowConfigurationData.
            if ( device.FlowRateUSL.Changed || device.EnergyRateUSL.Changed)
            {
                // The whole flow configuration write runs as one upload action, so its retry and
                // error handling are applied to both limits at once.
                retCodes = DoUploadAction(() =>
                {
                    // The current flow configuration is fetched first, so fields not touched below
                    // are sent back with the values it already holds.
                    FlowConfigData pFlowConfigData = FlowConfigurationData;

                    // The Hart reference is cleared on the local copy before it is edited, and the
                    // copy is assigned back to FlowConfigurationData only after both limits are
                    // set, so a single write carries both changes.
                    pFlowConfigData.SetHart(null);

                    // u carries the flow unit code first and later, when the energy limit is
                    // handled, the energy unit code.
                    UnitsCode u = new UnitsCode();
                    // Holds the limit being converted; it is loaded from the flow value and later
                    // reloaded from the energy value.
                    double dUpperSensorLimit;
                    // The source unit for Units.Convert; while it is null, no conversion is done
                    // and the entered number is written.
                    Unit volumeUnit = null;

                    if (device.FlowRateUSL.Changed )
                    {
                        // A changed but null flow limit writes nothing to either flow field.
                        if (device.FlowRateUSL.Value != null)
                        {
                            dUpperSensorLimit =  device.FlowRateUSL.Value.Value ;

                            // The flow unit code is stored as a byte in u, and the tests below
                            // compare it against mass and volume unit values.
                            u.Unit = (byte)device.FlowRateUnitCode.Value;

                            // When the flow unit code means "see volume unit codes", no converter
                            // is resolved and the limit is passed on as entered.
                            if (u.Unit != (Byte)MassFlowUnit.VolumeFlowSeeVolumeUnitCodes)
                            {
                                // Custom units are defined relative to a base unit code and a
                                // factor, both read here from Device3051SMV.Instance rather than
                                // from the device argument.
                                if (u.MassFlowUnits == MassFlowUnit.Custom || u.MassFlowUnits == MassFlowUnit.CustomMassFlow)
                                {
                                    // Without a custom factor or a custom base unit code,
                                    // volumeUnit stays null and the limit is written unconverted.
                                    if (Device3051SMV.Instance.FlowRateCustomFactor.Value != null )
                                    {
                                        if (Device3051SMV.Instance.FlowRateCustomUnitCode.Value != null)
                                        {
                                            // A separate UnitsCode holds the custom base code, so
                                            // u keeps the selected flow unit for the output tests
                                            // below.
                                            UnitsCode ucCustom = new UnitsCode();
                                            ucCustom.Unit =   (byte)Device3051SMV.Instance.FlowRateCustomUnitCode.Value;
                                            // ConvertUnits resolves the base unit, given the
                                            // reference density; a null result leaves no
                                            // converter, so no custom unit is built.
                                            volumeUnit = Device3051SMV.ConvertUnits(ucCustom, referenceDensity);
                                            if (volumeUnit != null)
                                            {
                                                // The custom label is placed under both culture keys
                                                // of the name string, so the unit reads the same in
                                                // either language.
                                                string sUnitName = string.Format(CultureInfo.CurrentCulture, "en-US={0};ru={0}"
                                            , Device3051SMV.Instance.FlowRateCustomUnitLabel.Value);
                                                // A custom unit is built from its base unit by
                                                // dividing the base scale factor by the user factor;
                                                // with a base scale of 10 and a custom factor of 4
                                                // the new unit scales by 2.5, so one custom unit
                                                // equals a quarter of a base unit.
                                                volumeUnit = new Unit(sUnitName, sUnitName, "",
                                                    Device3051SMV.Instance.FlowRateOutput.Value == FlowOutput.VolumeFlowRate ? "Volume Flow" : "Mass Flow", volumeUnit.ScaleFactor / Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, 0, null, null, false);

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A standard mass or volume unit code is resolved straight
                                    // into a converter with the same reference density.
                                    volumeUnit = Device3051SMV.ConvertUnits(u, referenceDensity);
                                }

                            }

                            // FlowRateOutput picks which of the two fields receives the limit; the
                            // other field keeps the value read from FlowConfigurationData.
                            if (device.FlowRateOutput.Value == FlowOutput.VolumeFlowRate)
                            {
                                // Values are converted to cubic feet per second only when the unit
                                // is not already that unit and a converter was resolved; otherwise
                                // the entered number is written unchanged.
                                if (u.Unit != (Byte)MassFlowUnit.VolumeFlowSeeVolumeUnitCodes && u.VolumeFlowUnits != VolumeFlowUnit.CubicFeetPerSecond && volumeUnit != null)
                                {
                                    dUpperSensorLimit = Units.Convert(volumeUnit, Units.VolumeFlowCuftS, dUpperSensorLimit);
                                }

                                // The double is narrowed to float for the device field, so
                                // 12.3456789 is stored as about 12.345679.
                                pFlowConfigData.VolumeFlowUpperSensorLimit = (float)dUpperSensorLimit;
                            }
                            else
                            {
                                // Mass flow limits are written in pounds per second, so the
                                // conversion is skipped when the unit already matches, when the
                                // code points to volume unit codes, or when no unit could be
                                // resolved.
                                if (u.Unit != (Byte)MassFlowUnit.VolumeFlowSeeVolumeUnitCodes && u.MassFlowUnits != MassFlowUnit.PoundsPerSecond && volumeUnit != null)
                                {
                                    dUpperSensorLimit = Units.Convert(volumeUnit, Units.MassFlowLbSec, dUpperSensorLimit);
                                }

                                // As with the volume field, the value is narrowed to float before
                                // it is stored.
                                pFlowConfigData.MassFlowUpperSensorLimit = (float)dUpperSensorLimit;
                            }
                        }
                    }

                    if (device.EnergyRateUSL.Changed )
                    {
                        if (device.EnergyRateUSL.Value != null )
                        {
                            // The energy limit reuses dUpperSensorLimit, so the flow value held
                            // there is no longer needed at this point.
                            dUpperSensorLimit = device.EnergyRateUSL.Value.Value;
                            if (device.EnergyRateUnitCode.Value != null)
                            {
                                // Assigning the energy unit to the same u overwrites the flow unit
                                // code set above.
                                u.EnergyFlowUnits = device.EnergyRateUnitCode.Value.Value;

                                // The converter resolved for flow must not leak into the energy
                                // conversion, so it is reset before energy units are examined.
                                volumeUnit = null;
                                // BTU per hour is the conversion target, so no converter is needed
                                // and the value stays as entered.
                                if (u.EnergyFlowUnits != EnergyFlowUnit.BtuPerHour)
                                {
                                    // The null checks look at the device argument, while the base
                                    // code, label and factor used below are read from
                                    // Device3051SMV.Instance.
                                    if (u.EnergyFlowUnits == EnergyFlowUnit.Custom || u.EnergyFlowUnits == EnergyFlowUnit.CustomMassFlow)
                                    {
                                        if ( device.EnergyRateCustomUnitCode.Value != null )
                                        {
                                            if (device.EnergyRateCustomFactor.Value != null)
                                            {

                                                // A separate UnitsCode keeps the custom base code
                                                // apart from the selected energy unit held in u.
                                                UnitsCode ucCustom = new UnitsCode();
                                                ucCustom.EnergyFlowUnits = Velledex.EA.Entities.Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value;
                                                // If the base unit cannot be resolved, volumeUnit
                                                // stays null and the energy limit is only divided by
                                                // 3600 below.
                                                volumeUnit = Device3051SMV.ConvertUnits(ucCustom, referenceDensity);
                                                if (volumeUnit != null)
                                                {
                                                    // The same double-key label format as the flow
                                                    // custom unit is used, here without an explicit
                                                    // culture.
                                                    string uname = string.Format("en-US={0};ru={0}"
                                                        , Velledex.EA.Entities.Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value);

                                                    // The scale is divided by the custom factor, so a
                                                    // base scale of 3 with a factor of 2 gives a custom
                                                    // unit scaled by 1.5.
                                                    volumeUnit = new Unit(uname, uname, "","Energy Flow", volumeUnit.ScaleFactor / Velledex.EA.Entities.Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, 0, null, null, false);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        volumeUnit = Device3051SMV.ConvertUnits(u, referenceDensity);
                                    }

                                }
                                // volumeUnit is null for BTU per hour, for an incomplete custom
                                // definition and for unresolved codes, and in each case the value
                                // is left as entered.
                                if (volumeUnit != null)
                                {
                                    dUpperSensorLimit = Units.Convert(volumeUnit, Units.EnergyFlowBtuH, dUpperSensorLimit);
                                }
                            }

 						    // The device stores energy flow per second while the limit was
 						    // converted to BTU per hour, so dividing by 3600 gives BTU per second;
 						    // for example 7200 BTU/h is written as 2. If EnergyRateUnitCode is
 						    // null the entered value is divided without any unit conversion.
 						    pFlowConfigData.EnergyFlowUpperSensorLimit = (float)(dUpperSensorLimit/3600);
                        }
                    }

                    // If this assignment throws, the Submit calls below are skipped and both
                    // limits keep their pending values in the model.
                    FlowConfigurationData = pFlowConfigData;

                    // Both limits are submitted even when only one was changed or when a value was
                    // null, which clears the pending state of both.
                    device.FlowRateUSL.Submit();
                    device.EnergyRateUSL.Submit();
                });
            }
            // Returns NoErrors when neither limit changed, otherwise the codes from
            // DoUploadAction.
            return retCodes;
        }

        /// <summary>
        /// Upload Damping Values
        /// </summary>
        private DeviceReturnCodes UploadDampingValues(Device3051SMV device)
        {
            // Codes from the three damping writes are combined with OR, so one failure does not
            // hide the others.
            DeviceReturnCodes devRetCodes = DeviceReturnCodes.NoErrors;
            // Flow rate damping is written only when the model reports a change.
            if (device.FlowRateDamping.Changed)
            {
                // repeat is set only when ProcessUploadException returns true, so the same write
                // runs again; a false result records Error and leaves the loop.
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // The value is narrowed to float when assigned, and Submit follows only
                        // when this write returns without throwing.
                        FlowDampingValue = (float)device.FlowRateDamping.Value.Value;
                        device.FlowRateDamping.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        // ProcessUploadException decides between retrying the write and giving up
                        // on it.
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Fixed progress values are used here, and UploadCommonDeviceConfiguration sets
            // progressPercent again once this method returns.
            progressPercent = 60;

            // CheckExit is tested between writes so that a stop request ends the upload with the
            // codes collected so far.
            if (CheckExit())
                return devRetCodes;

            // Energy rate damping follows the same change test, retry and Submit pattern as flow
            // damping.
            if (device.EnergyRateDamping.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // A failure to write this value leaves EnergyRateDamping unsubmitted,
                        // while a submitted flow damping stays submitted.
                        EnergyRateDampingValue = (float)device.EnergyRateDamping.Value.Value;
                        device.EnergyRateDamping.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Progress moves on even when the energy damping write failed or was skipped.
            progressPercent = 62;

            if (CheckExit())
                return devRetCodes;

            // Differential pressure damping is the last damping value and is not followed by a
            // CheckExit test inside this method.
            if (device.DiffPressDamping.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // As with the other damping values, Submit is reached only when this
                        // assignment does not throw.
                        DifferentialPressureDampingValue = (float)device.DiffPressDamping.Value.Value;
                        device.DiffPressDamping.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }

            // The caller ORs further step codes onto this result.
            return devRetCodes;
        }


        /// <summary>
        /// Writes the four model number strings in order, retrying each on communication failure
        /// and updating the progress limit after each one.
        /// </summary>
        private DeviceReturnCodes UploadModels(Device3051SMV device)
        {
            // Codes from all four model strings are combined, so the caller sees any warning or
            // error from any of them.
            DeviceReturnCodes devRetCodes = DeviceReturnCodes.NoErrors;

            // Each model string is sent only if it changed, so unchanged strings cost no device
            // traffic.
            if (device.IdentificationModelNumber1.Changed)
            {
                 bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // Return codes from the setter are combined with OR, so a warning from one
                        // string is kept next to errors from the others.
                        devRetCodes |= SetModelNumberString(ModelStringSelect.FirstModelString, device.IdentificationModelNumber1.Value);
                        // Submit runs whenever the setter returns, even if its code contains
                        // Error; only an exception leaves the string pending.
                        device.IdentificationModelNumber1.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Progress advances past the first model string whether or not it was written.
            progressPercent = (int)ProgressLimits.Device3051CModel1Passed;

            // A stop request here leaves later model strings unwritten and still pending.
            if (CheckExit())
                return devRetCodes;

            // The second model string uses the same pattern with the SecondModelString selector.
            if (device.IdentificationModelNumber2.Changed)
            {
                 bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                       // The second string's codes are merged into the running result like the
                       // first.
                       devRetCodes |= SetModelNumberString(ModelStringSelect.SecondModelString, device.IdentificationModelNumber2.Value);
                       device.IdentificationModelNumber2.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Progress is set from ProgressLimits after each string, not incremented.
            progressPercent = (int)ProgressLimits.Device3051CModel2Passed;

            if (CheckExit())
                return devRetCodes;

            // The third model string repeats the pattern with ThirdModelString.
            if (device.IdentificationModelNumber3.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // Its codes are combined with OR into the same result.
                        devRetCodes |= SetModelNumberString(ModelStringSelect.ThirdModelString, device.IdentificationModelNumber3.Value);
                        device.IdentificationModelNumber3.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Progress advances past the third string whether or not it changed.
            progressPercent = (int)ProgressLimits.Device3051CModel3Passed;

            if (CheckExit())
                return devRetCodes;

            // The fourth string is last, so no CheckExit test follows it.
            if (device.IdentificationModelNumber4.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // The fourth string's codes are combined with OR into the running result.
                        devRetCodes |= SetModelNumberString(ModelStringSelect.FourthModelString, device.IdentificationModelNumber4.Value);
                        device.IdentificationModelNumber4.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }

            // UploadCommonDeviceConfiguration ORs this result into its own.
            return devRetCodes;
        }

        /// <summary>
        /// Writes the low flow cutoff and the lower and upper differential pressure trims, each
        /// only when changed.
        /// </summary>
        private DeviceReturnCodes UploadDiffPressure(Device3051SMV device)
        {
            // vt is assigned a new VariableTrim for each trim, so lower trim settings never carry
            // into the upper trim.
            VariableTrim vt;
            DeviceReturnCodes devRetCodes = DeviceReturnCodes.NoErrors;
            // One UnitsCode serves the cutoff and both trims, and each step sets PressureUnits on
            // it before use.
            UnitsCode unitCodes = new UnitsCode();

            // A change to either the cutoff unit or the cutoff value resends both together.
            if (device.DiffPressLowCutoffUnitCode.Changed || device.DiffPressLowCutoff.Changed)
            {
                // A null cutoff value sends nothing and leaves both the unit and the value
                // unsubmitted.
                if (device.DiffPressLowCutoff.Value != null)
                {
                    bool repeat;
                    do
                    {
                        repeat = false;
                        try
                        {
                            // A missing cutoff unit code falls back to the custom pressure unit so
                            // the cutoff can still be written.
                            unitCodes.PressureUnits = device.DiffPressLowCutoffUnitCode.Value ?? PressureUnit.Custom;
                            // The cutoff is narrowed to float and written with the chosen pressure
                            // unit.
                            SetLowFlowCutOffPoint(unitCodes.PressureUnits, (float)device.DiffPressLowCutoff.Value.Value);
                            // Both properties are submitted together after the single write
                            // succeeds.
                            device.DiffPressLowCutoffUnitCode.Submit();
                            device.DiffPressLowCutoff.Submit();
                        }
                        catch (CommunicationException ex)
                        {
                            if (ProcessUploadException(ex))
                            {
                                repeat = true;
                            }
                            else
                            {
                                devRetCodes |= DeviceReturnCodes.Error;
                            }
                        }
                    } while (repeat);
                }
            }
            // Progress advances past the cutoff step whether or not it ran.
            progressPercent = (int)ProgressLimits.Device3051CLowCutoffPassed;

            if (CheckExit())
                return devRetCodes;

            // The lower trim is sent only when its value changed; a changed unit alone does not
            // trigger it.
            if (device.DiffPressLowerTrim.Changed)
            {
                // A fresh trim object marks this write as the lower trim point.
                vt = new VariableTrim();
                vt.TrimType = TrimPoint.LowerTrim;
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // A null differential pressure unit or trim value throws
                        // InvalidOperationException here, which is ignored below: the trim is
                        // skipped, stays unsubmitted and adds no error code.
                        unitCodes.PressureUnits = device.DiffPressUnitCode.Value.Value;
                        // vt.Unit gets the shared unitCodes object, whose PressureUnits was just
                        // set.
                        vt.Unit = unitCodes;
                        vt.Value = (float)device.DiffPressLowerTrim.Value.Value;

                        // The trim is written against the differential pressure device variable.
                        SetDeviceVariableTrimPoint(DeviceVariableCode.DifferentialPressure, vt);
                        // DiffPressUnitCode is submitted here as well, since the trim was sent
                        // with that unit.
                        device.DiffPressUnitCode.Submit();
                        device.DiffPressLowerTrim.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }
                } while (repeat);
            }
            // Progress advances past the lower trim whether or not it ran.
            progressPercent = (int)ProgressLimits.Device3051CDPLowTrimPassed;

            if (CheckExit())
                return devRetCodes;

            // The upper trim mirrors the lower trim, with its own change test and trim object.
            if (device.DiffPressUpperTrim.Changed)
            {
                // A new trim object is marked as the upper trim point.
                vt = new VariableTrim();
                vt.TrimType = TrimPoint.UpperTrim;

                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // Like the lower trim, a null unit or value throws
                        // InvalidOperationException, which the handler below ignores, skipping the
                        // trim without an error code.
                        unitCodes.PressureUnits = device.DiffPressUnitCode.Value.Value;

                        vt.Unit = unitCodes;
                        vt.Value = (float)device.DiffPressUpperTrim.Value.Value;
                        // Written against the differential pressure device variable with the same
                        // unit as the lower trim.
                        SetDeviceVariableTrimPoint(DeviceVariableCode.DifferentialPressure, vt);
                        device.DiffPressUnitCode.Submit();
                        device.DiffPressUpperTrim.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }
                } while (repeat);
            }

            // The result carries only communication errors, since invalid values are ignored.
            return devRetCodes;
        }

        /// <summary>
        /// Writes the totalizer mode and maximum value, retrying on communication failure.
        /// </summary>
        private DeviceReturnCodes UploadTotalizerValues(Device3051SMV device)
        {
            // Mode and maximum results are combined into one code for the caller.
            DeviceReturnCodes devRetCodes = DeviceReturnCodes.NoErrors;
            // The totalizer mode is sent only when it changed.
            if (device.TotalizerModeCode.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // ControlTotalizer receives the unwrapped mode code, and Submit follows
                        // only if it returns without throwing.
                        ControlTotalizer(device.TotalizerModeCode.Value.Value);
                        device.TotalizerModeCode.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Progress advances past totalizer control whether or not the mode was written.
            progressPercent = (int)ProgressLimits.Device3051CTotalizerControlPassed;

            if (CheckExit())
                return devRetCodes;

            // The maximum is sent only when it changed; a changed totalizer unit alone does not
            // resend it.
            if (device.TotalizerMaximum.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // A new UnitsCode is built on each attempt, so a retry reads the current
                        // totalizer unit again.
                        UnitsCode unitCodes = new UnitsCode();
                        // A null totalizer unit code throws InvalidOperationException at this
                        // cast, which the handler below ignores, leaving the maximum unsent and
                        // pending.
                        unitCodes.Unit = (Byte)device.TotalizerUnitCode.Value;

                        // The maximum is narrowed to float and sent with its unit; the returned
                        // code decides whether it is submitted.
                        var retVal = SetTotalizerMaximum((float)device.TotalizerMaximum.Value.Value, unitCodes);
                        // A warning still submits the maximum, while an error leaves it pending so
                        // it is sent again on the next upload.
                        if (retVal == DeviceReturnCodes.Warning)
                        {
                            devRetCodes |= DeviceReturnCodes.Warning;
                            device.TotalizerMaximum.Submit();
                        }
                        else if (retVal == DeviceReturnCodes.Error)
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                        else
                        {
                            device.TotalizerMaximum.Submit();
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }
                } while (repeat);
            }
            // Returns the combined mode and maximum codes; ignored invalid values add nothing.
            return devRetCodes;
        }

        /// <summary>
        /// Uploads the common settings in a fixed order, advancing the progress value after each
        /// step and stopping early when CheckExit reports a stop request.
        /// </summary>
        private DeviceReturnCodes UploadCommonDeviceConfiguration(Device3051SMV device)
        {
            // Progress starts at the common-configuration start value from ProgressLimits.
            progressPercent = (int)ProgressLimits.Device3051CCommonStarted;

            // The damping result seeds devRetCodes, and every later step ORs into it.
            DeviceReturnCodes devRetCodes = UploadDampingValues(device);

            // Progress is set after damping, overriding the fixed values used inside
            // UploadDampingValues.
            progressPercent = (int)ProgressLimits.Device3051CDampValuesPassed;

            // A stop request returns the codes so far and leaves the later settings pending.
            if (CheckExit())
                return devRetCodes;

            // The identification message is written only when changed.
            if (device.IdentificationMessage.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // Assigning Message performs the device write; a thrown
                        // CommunicationException skips the Submit below.
                        Message = device.IdentificationMessage.Value;
                        device.IdentificationMessage.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Progress advances past the message step whether or not it ran.
            progressPercent = (int)ProgressLimits.Device3051CMessagePassed;

            if (CheckExit())
                return devRetCodes;

            // IdentificationTransmitterSerialNumber is written through the AssemblyNumber
            // property.
            if (device.IdentificationTransmitterSerialNumber.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // The nullable value is unwrapped before the write, and Submit follows
                        // only if the write does not throw.
                        AssemblyNumber = device.IdentificationTransmitterSerialNumber.Value.Value;
                        device.IdentificationTransmitterSerialNumber.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Progress advances past this step whether or not it ran.
            progressPercent = (int)ProgressLimits.Device3051CTSNPassed;

            if (CheckExit())
                return devRetCodes;

            // The long tag is written only when changed.
            if (device.LongTag.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // Assigning LongTag sends it, and Submit follows only when no exception is
                        // thrown.
                        LongTag = device.LongTag.Value;
                        device.LongTag.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }

            // Progress advances past the long tag step whether or not it ran.
            progressPercent = (int)ProgressLimits.Device3051CLongTagPassed;

            if (CheckExit())
                return devRetCodes;

            // The four model strings run as one step, and their codes join the running result.
            devRetCodes |= UploadModels(device);

            progressPercent = (int)ProgressLimits.Device3051CModelAndMatrixPassed;

            if (CheckExit())
                return devRetCodes;


            // IdentificationFeatureboardSerialNumber is written through the DeviceNumber property.
            if (device.IdentificationFeatureboardSerialNumber.Changed)
            {
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // The unwrapped value goes to DeviceNumber, and Submit runs only after
                        // that succeeds.
                        DeviceNumber = device.IdentificationFeatureboardSerialNumber.Value.Value;
                        device.IdentificationFeatureboardSerialNumber.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            // Progress advances past this step whether or not it ran.
            progressPercent = (int)ProgressLimits.Device3051CFSNPassed;

            if (CheckExit())
                return devRetCodes;

            // A change to any one of the four alarm or saturation levels starts the combined
            // write.
            if (device.AlarmHighCurrent.Changed || device.AlarmLowCurrent.Changed || device.AlarmHighSaturation.Changed || device.AlarmLowSaturation.Changed)
            {
                // The DTO is created once, outside the loop, and each retry fills it again from
                // the model.
                AlarmSaturationLevelsDto pAlarmSaturationLevels = new AlarmSaturationLevelsDto();
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // All four levels are written in one call, so a single changed level sends
                        // every level; a null level throws InvalidOperationException, which is
                        // ignored and leaves all four pending.
                        pAlarmSaturationLevels.HighAlarm = (float)device.AlarmHighCurrent.Value.Value;
                        pAlarmSaturationLevels.LowAlarm = (float)device.AlarmLowCurrent.Value.Value;
                        pAlarmSaturationLevels.HighSaturation = (float)device.AlarmHighSaturation.Value.Value;
                        pAlarmSaturationLevels.LowSaturation = (float)device.AlarmLowSaturation.Value.Value;

                        // Assigning AlarmSaturationLevels sends all four levels in one write.
                        AlarmSaturationLevels = pAlarmSaturationLevels;

                        device.AlarmHighCurrent.Submit();
                        device.AlarmLowCurrent.Submit();
                        device.AlarmHighSaturation.Submit();
                        device.AlarmLowSaturation.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                        {
                            repeat = true;
                        }
                        else
                        {
                            devRetCodes |= DeviceReturnCodes.Error;
                        }
                    }
                    catch (InvalidOperationException)
                    {
                        // ignore
                    }
                } while (repeat);
            }
            // Progress advances past the alarm step whether or not it ran.
            progressPercent = (int)ProgressLimits.Device3051CAlarmPassed;

            if (CheckExit())
                return devRetCodes;

            // The flow output parameter is considered only when the model's value changed.
            if (device.FlowRateOutput.Changed)
            {
                // Null here means no current setting was read.
                FlowOutputConfigurationDto flowOutputConfiguration = null;
                bool repeat;

                repeat = false;
                do
                {
                    repeat = false;
                    try
                    {
                        // Reading the current output setting uses the load retry rules, and a read
                        // failure that is not retried leaves the configuration null, which forces
                        // the write below.
                        flowOutputConfiguration = FlowOutputConfiguration;
                    }
                    catch (CommunicationException ex)
                    {
                        // When ProcessDevLoadException returns false, no Error is added; the code
                        // only falls through to the write below.
                        if (ProcessDevLoadException(ex))
                        {
                            repeat = true;
                        }
                    }
                } while (repeat);

                // The flow output parameter is written only when it differs from what the
                // transmitter reports, but it is submitted in both cases when the write succeeds.
                if (flowOutputConfiguration == null || flowOutputConfiguration.FlowOutputParameter != device.FlowRateOutput.Value )
                {
                    // This write loop reuses repeat, which is false after the read loop ends.
                    do
                    {
                        repeat = false;
                        try
                        {
                            // A null model value writes nothing but is still submitted; the test
                            // above is also true when the model is null and the device reports a
                            // value.
                            if (device.FlowRateOutput.Value != null)
                                SetFlowOutputParameter(device.FlowRateOutput.Value.Value);
                            device.FlowRateOutput.Submit();
                        }
                        catch (CommunicationException ex)
                        {
                            if (ProcessUploadException(ex))
                            {
                                repeat = true;
                            }
                            else
                            {
                                devRetCodes |= DeviceReturnCodes.Error;
                            }
                        }
                    } while (repeat);
                }
            }

            // Progress advances past the flow output step whether or not a write happened.
            progressPercent = (int)ProgressLimits.Device3051CFlowOutputPassed;

            if (CheckExit())
                return devRetCodes;

            // Cutoff and trims run as one step whose codes join the running result.
            devRetCodes |= UploadDiffPressure(device);

            // Progress advances after the differential pressure step.
            progressPercent = (int)ProgressLimits.Device3051CDiffressureUnitsPassed;

            if (CheckExit())
                return devRetCodes;

            // The totalizer step is last; no CheckExit test follows it, so a stop request here is
            // not noticed until the caller checks.
            devRetCodes |= UploadTotalizerValues(device);

            // Progress is set to the end of the common settings before returning.
            progressPercent = (int)ProgressLimits.Device3051CTotalizerSettingsPassed;

            // Returns every code gathered; an early CheckExit return skips the remaining steps.
            return devRetCodes;
        }

        /// <summary>
        /// Writes custom units first, then the flow, energy and totalizer units, reloads static
        /// data and writes the pressure and temperature units. Cancellation is checked after every
        /// step by throwing.
        /// </summary>
        private DeviceReturnCodes RefreshDeviceUnits(Device3051SMV device, ref DeviceStaticData sData)
        {
            // vi is used only when the module temperature unit is read back from the device.
            VariableInformation vi;

            // write currrent flow units code 
            DeviceReturnCodes retCodes = RefreshCustomUnits(device);
            // ThrowIfCanceled ends the upload by throwing, unlike CheckExit, which returns the
            // codes collected so far.
            ThrowIfCanceled();

            // The flow unit is written only after the custom unit definitions are refreshed.
            retCodes |= WritePropertyIntUnits(DeviceVariableCode.MassFlowRate, device.FlowRateUnitCode);
            // Each finished step adds one to progressPercent instead of setting it from
            // ProgressLimits.
            progressPercent++;
            ThrowIfCanceled();

            // The energy unit is written only when it changed and is not null.
            if (device.EnergyRateUnitCode.Changed)
            {
                if (device.EnergyRateUnitCode.Value != null)
                {
                    UnitsCode u = new UnitsCode();
                    u.EnergyFlowUnits = device.EnergyRateUnitCode.Value.Value;
                    // The energy unit write retries through ProcessUploadException like the other
                    // writes.
                    bool repeat = false;
                    do
                    {
                        repeat = false;
                        try
                        {
                            // SetDeviceVariableUnits returns codes that are ORed in, and Commit,
                            // not Submit, follows when it does not throw.
                            retCodes |= SetDeviceVariableUnits(DeviceVariableCode.EnergyFlow, u);
                            device.EnergyRateUnitCode.Commit();
                        }
                        catch (EA.Entities.CommunicationException commEx)
                        {
                            if (ProcessUploadException(commEx))
                            {
                                repeat = true;
                            }
                            else
                            {
                                retCodes |= DeviceReturnCodes.Error;
                            }
                        }
                    } while (repeat);
                }
            }
            progressPercent++;
            ThrowIfCanceled();

            DeviceReturnCodes rc;
            // The totalizer result is kept in rc first so its error bit can be checked alone.
            rc = WritePropertyIntUnits(DeviceVariableCode.TotalizedFlow, device.TotalizerUnitCode);
            // The changed colour of the totalizer unit is reset only when its write reported no
            // error.
            if ((rc & DeviceReturnCodes.Error) == 0)
            {
                // ResetColorIfModify runs only when the totalizer unit write added no Error.
                device.TotalizerUnitCode.ResetColorIfModify();
            }
            // Only after that check is the totalizer result merged into the running codes.
            retCodes |= rc;
            progressPercent++;
            ThrowIfCanceled();

            // Static data is loaded here because the RTD option bit below is read from
            // sData.Status.
            retCodes |= LoadStaticData(device, ref sData);
            progressPercent++;
            ThrowIfCanceled();

            // DP
            retCodes |= WritePropertyPressUnits(DeviceVariableCode.DifferentialPressure, device.DiffPressUnitCode);
            progressPercent++;
            ThrowIfCanceled();

            // SP-absolute
            retCodes |= WritePropertyPressUnits(DeviceVariableCode.PressureAbsolute, device.StaticPressAbsoluteUnitCode);
            progressPercent++;
            ThrowIfCanceled();

            // SP-gage
            retCodes |= WritePropertyPressUnits(DeviceVariableCode.PressureGage, device.StaticPressGageUnitCode);
            progressPercent++;
            ThrowIfCanceled();

            // PT
            if ((((DeviceSupportedOptions)sData.Status) & DeviceSupportedOptions.RTD) != 0)
            {
                // A changed, non-null unit is written; any other case reads the unit back from the
                // device into the model.
                if (device.ProcessTempUnitCode.Changed && device.ProcessTempUnitCode.Value != null)
                {
                    UnitsCode u = new UnitsCode();
                    u.TemperatureUnits = device.ProcessTempUnitCode.Value.Value;
                    bool repeat;
                    do
                    {
                        repeat = false;
                        try
                        {
                            // The process temperature unit is written, and Commit follows only
                            // when the write does not throw.
                            retCodes |= SetDeviceVariableUnits(DeviceVariableCode.ProcessTemperature, u);
                            device.ProcessTempUnitCode.Commit();
                        }
                        catch (EA.Entities.CommunicationException commEx)
                        {
                            if (ProcessUploadException(commEx))
                            {
                                repeat = true;
                            }
                            else
                            {
                                retCodes |= DeviceReturnCodes.Error;
                            }
                        }
                    } while (repeat);
                }
                else
                {
                    // The read-back helper reports failure as false, which here adds Error.
                    if (!TryGetDeviceVariableInformation(DeviceVariableCode.ProcessTemperature, device))
                    {
                        retCodes |= DeviceReturnCodes.Error;
                    }
                }
            }
            // Progress advances after the temperature step whether or not the RTD option is
            // present.
            progressPercent++;
            ThrowIfCanceled();

            // MT
            if (device.ModuleTempUnitCode.Changed && device.ModuleTempUnitCode.Value != null)
            {
                UnitsCode u = new UnitsCode();
                u.TemperatureUnits = device.ModuleTempUnitCode.Value.Value;
                bool repeat;
                do
                {
                    repeat = false;
                    try
                    {
                        // The module temperature unit is written, and Commit follows only when the
                        // write does not throw.
                        retCodes |= SetDeviceVariableUnits(DeviceVariableCode.ModuleTemperature, u);
                        device.ModuleTempUnitCode.Commit();
                    }
                    catch (EA.Entities.CommunicationException commEx)
                    {
                        if (ProcessUploadException(commEx))
                            repeat = true;
                        else
                        {
                            retCodes |= DeviceReturnCodes.Error;
                        }
                    }
                } while (repeat);
            }
            else
            {
                // Without a change the module temperature unit is read back from the device, and
                // the loop retries only while ProcessDevLoadException allows it.
                do
                {
                    // The loop leaves only through break, once after a successful read and once
                    // after a read that is not retried.
                    try
                    {
                        vi = GetDeviceVariableInformation(DeviceVariableCode.ModuleTemperature);
                        // The unit reported by the device overwrites the model's module
                        // temperature unit.
                        device.ModuleTempUnitCode.Set(vi.VariableUnits.TemperatureUnits);
                        break;
                    }
                    catch (EA.Entities.CommunicationException commEx)
                    {
                        if (!ProcessDevLoadException(commEx))
                        {
                            retCodes |= DeviceReturnCodes.Error;
                            break;
                        }
                    }
                } while (true);
            }

            // Returns all codes from the custom units, unit writes, static data load and
            // temperature steps.
            return retCodes;
        }

        /// <summary>
        /// For each custom unit, the current definition is read, the base unit is replaced by the
        /// edited one or copied back to the model, and the result is written. A failed read adds
        /// Error and continues with an empty definition.
        /// </summary>
        private DeviceReturnCodes RefreshCustomUnits(Device3051SMV device)
        {
            // Each of the three custom unit reads and writes ORs into this result.
            DeviceReturnCodes retCodes = DeviceReturnCodes.NoErrors;

            // The current flow custom unit definition is read from the device.
            CustomUnitDto flowUnitDto = ReadCustomUnits(DeviceVariableCode.MassFlowRate);
            // A failed read adds Error, and the method then carries on with an empty definition.
            if (flowUnitDto == null )
            {
                retCodes |= DeviceReturnCodes.Error;
                flowUnitDto = new CustomUnitDto();
            }
            // Progress moves on once per custom unit read.
            progressPercent++;
            ThrowIfCanceled();

            // One UnitsCode is shared by all three definitions, so each assignment overwrites the
            // base unit object set earlier.
            UnitsCode u = new UnitsCode();
            // A changed, non-null flow base code replaces the base unit in the definition read
            // from the device.
            if (device.FlowRateCustomUnitCode.Changed && device.FlowRateCustomUnitCode.Value != null)
            {
                u.Unit = (Byte)device.FlowRateCustomUnitCode.Value.Value;
                flowUnitDto.BaseUnit = u;
            }
            else
            {
                // Without a change, the model takes its base code from the definition just read,
                // so the model and device agree.
                device.FlowRateCustomUnitCode.Set((int)flowUnitDto.BaseUnit.Unit);
            }
            // UpdateAndWriteCustomUnits gets the label, code and factor properties, along with the
            // definition to update and write.
            retCodes |= UpdateAndWriteCustomUnits(DeviceVariableCode.MassFlowRate, flowUnitDto,
                device.FlowRateCustomUnitLabel, device.FlowRateCustomUnitCode,
                device.FlowRateCustomFactor);
            ThrowIfCanceled();

            // The energy custom definition is read the same way as the flow one.
            CustomUnitDto energyFlowUnitDto = ReadCustomUnits(DeviceVariableCode.EnergyFlow);

            // A null read is replaced by an empty definition and Error is recorded.
            if (energyFlowUnitDto == null)
            {
                energyFlowUnitDto = new CustomUnitDto();
                retCodes |= DeviceReturnCodes.Error;
            }

            progressPercent++;
            ThrowIfCanceled();

            // A changed, non-null energy base code replaces the base unit read from the device.
            if (device.EnergyRateCustomUnitCode.Changed && device.EnergyRateCustomUnitCode.Value != null)
            {
                u.EnergyFlowUnits = device.EnergyRateCustomUnitCode.Value.Value;
                energyFlowUnitDto.BaseUnit = u;
            }
            else
            {
                // Otherwise the device's energy base unit is copied back into the model.
                device.EnergyRateCustomUnitCode.Set(energyFlowUnitDto.BaseUnit.EnergyFlowUnits);
            }
            // The energy definition is updated from the model properties and written.
            retCodes |= UpdateAndWriteCustomUnits(DeviceVariableCode.EnergyFlow, energyFlowUnitDto,
                device.EnergyRateCustomUnitLabel, device.EnergyRateCustomUnitCode, device.EnergyRateCustomFactor);
            ThrowIfCanceled();

            // The totalizer custom definition is read last.
            CustomUnitDto totalizer = ReadCustomUnits(DeviceVariableCode.TotalizedFlow);
            // A failed totalizer read adds Error and continues with an empty definition.
            if (totalizer == null)
            {
                retCodes |= DeviceReturnCodes.Error;
                totalizer = new CustomUnitDto();
            }
            progressPercent++;
            ThrowIfCanceled();

            if (device.TotalizerCustomUnitCode.Changed)
            {
                // When the totalizer custom unit code is null, this cast throws
                // InvalidOperationException, unlike the flow and energy branches, which check for
                // null.
                u.Unit = (Byte)device.TotalizerCustomUnitCode.Value;
                totalizer.BaseUnit = u;
            }
            else
            {
                // Without a change, the device's totalizer base code is copied back into the
                // model.
                device.TotalizerCustomUnitCode.Set((int)totalizer.BaseUnit.Unit);
            }
            // The totalizer definition is updated from its model properties and written.
            retCodes |= UpdateAndWriteCustomUnits(DeviceVariableCode.TotalizedFlow, totalizer
                , device.TotalizerCustomUnitLabel, device.TotalizerCustomUnitCode, device.TotalizerCustomFactor);

            // Returns the combined codes of all three reads and writes.
            return retCodes;
        }

        /// <summary>
        /// Reads the process temperature unit into the model, retrying while
        /// ProcessDevLoadException allows it. Returns false when the read finally fails.
        /// </summary>
        private bool TryGetDeviceVariableInformation(EA.Entities.DeviceVariableCode processTemperature, EA.Entities.Device3051SMV device)
        {
            // vi holds the variable information for a single read attempt.
            VariableInformation vi;

            bool repeat;
            do
            {
                repeat = false;
                try
                {
                    // The variable code passed in is read, but the result is always stored in
                    // ProcessTempUnitCode, and the only call shown passes ProcessTemperature.
                    vi = GetDeviceVariableInformation(processTemperature);
                    // The device's temperature unit overwrites the model value, and true is
                    // returned at once.
                    device.ProcessTempUnitCode.Set(vi.VariableUnits.TemperatureUnits);
                    return true;
                }
                catch (EA.Entities.CommunicationException commEx)
                {
                    // A retried read goes around the loop again, while any other failure returns
                    // false straight away.
                    if (ProcessDevLoadException(commEx))
                    {
                        repeat = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            } while (repeat);
            return false;
        }

        /// <summary>
        /// Creates static data when none was passed in, merges the edited material settings into it
        /// and uploads each material set only when one of its fields changed.
        /// </summary>
        private DeviceReturnCodes UploadStaticData(Device3051SMV device, ref DeviceStaticData sData)
        {
            DeviceReturnCodes retCodes = DeviceReturnCodes.NoErrors;
            // Passing null makes a new DeviceStaticData, and because sData is by reference the
            // caller receives it.
            if (sData == null)
            {
                sData = new DeviceStaticData();
            }

            // material set 1
            UpdateStaticDataSet1(device, sData);
            // Set 1 is uploaded only when the connector, connector material or O-ring material
            // changed.
            if (device.MatlConnector.Changed || device.MatlConnectorMaterial.Changed || device.MatlORingMaterial.Changed)
            {
                retCodes |= UploadStaticDataSet1(device, sData);
            }

            // Progress advances between the two material sets.
            progressPercent++;
            ThrowIfCanceled();

            // material set 2
            UpdateStaticDataSet2(device, sData);
            // Set 2 is uploaded when any of its five fields changed.
            if (device.MatlDrainVentMaterial.Changed || device.MatlRemSealType.Changed ||
                device.MatlRemSealFillFluid.Changed || device.MatlRemSealIsoMaterial.Changed ||
                device.MatlRemSealNumber.Changed)
            {
                retCodes |= UploadStaticDataSet2(device, sData);
            }

            // Returns the combined codes of whichever sets were uploaded.
            return retCodes;
        }

        /// <summary>
        /// For each field, a changed non-null value goes into the static data; otherwise the value
        /// from the device is copied back into the model, so both agree before upload.
        /// </summary>
        private static void UpdateStaticDataSet2(Device3051SMV device, DeviceStaticData sData)
        {
            // A field that is changed but null is treated as unchanged, so the value from sData
            // replaces the null in the model.
            if (device.MatlDrainVentMaterial.Changed && device.MatlDrainVentMaterial.Value != null)
            {
                sData.DrainVentMaterial = device.MatlDrainVentMaterial.Value.Value;
            }
            else
            {
                // Copying back makes the model show what the device holds.
                device.MatlDrainVentMaterial.Set(sData.DrainVentMaterial);
            }
            // The remote seal type follows the same changed-and-not-null rule.
            if (device.MatlRemSealType.Changed && device.MatlRemSealType.Value != null)
            {
                sData.RemoteSealType = device.MatlRemSealType.Value.Value;
            }
            else
            {
                device.MatlRemSealType.Set(sData.RemoteSealType);
            }
            // The remote seal fill fluid follows the same rule.
            if (device.MatlRemSealFillFluid.Changed && device.MatlRemSealFillFluid.Value != null)
            {
                sData.RemoteSealFillFluid = device.MatlRemSealFillFluid.Value.Value;
            }
            else
            {
                device.MatlRemSealFillFluid.Set(sData.RemoteSealFillFluid);
            }
            // The model's isolator material is stored in the DiaphragmMaterial field of the static
            // data.
            if (device.MatlRemSealIsoMaterial.Changed && device.MatlRemSealIsoMaterial.Value != null)
            {
                sData.DiaphragmMaterial = device.MatlRemSealIsoMaterial.Value.Value;
            }
            else
            {
                device.MatlRemSealIsoMaterial.Set(sData.DiaphragmMaterial);
            }
            // The remote seal number follows the same rule.
            if (device.MatlRemSealNumber.Changed && device.MatlRemSealNumber.Value != null)
            {
                // The remote seal number is narrowed to short to fit the static data field.
                sData.RemoteSealNumber = (short)device.MatlRemSealNumber.Value.Value;
            }
            else
            {
                // The short from the static data is passed to Set to refresh the model.
                device.MatlRemSealNumber.Set(sData.RemoteSealNumber);
            }
        }
    }
}
