/*
 * Sends flow configuration and user settings from the host's fluid, primary-element and device
 * models to a connected transmitter. UploadFlowConfig drives the main sequence: numbered runtime
 * coefficient blocks, then fluid and primary-element downloaders, a version block, a completion
 * block and a reset of the configuration-changed flag. The other Upload* methods each push one
 * group of changed device settings. Every step ORs its DeviceReturnCodes into a running result and
 * updates the shared progressPercent field, and the flow path polls CheckExit so it can stop
 * early. A CommunicationException from a device write goes through ProcessUploadException, which
 * decides whether the surrounding do/while(true) retries that write.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velledex.EA.Communication.Downloaders;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;

namespace Velledex.EA.Communication
{
    public partial class Smv3051HartDeviceLogic : IDisposable
    {
		#region Flow config

        /// <summary>
        /// Packs the primary element's discharge-coefficient polynomials, the fluid's viscosity,
        /// Y1, Cjt and initial values, and the pipe and Ed2 coefficients into numbered
        /// FlowRuntimeBlock messages, writing blocks 1 to 4 and 24 to 28 in order. Blocks 5 to 23
        /// are left to UploadCompressibilityData and UploadEnthalpyData, which receive the block
        /// object partly filled. Each write ORs its code into errorCode, so a later success cannot
        /// hide an earlier error. Every CheckExit returns early with only the codes gathered so
        /// far, and the block being built at that point is not written.
        /// </summary>
        private DeviceReturnCodes UploadFlowRuntimeData(Fluid fluid, PrimaryElement primaryElement)
        {
            // NoErrors is the starting value, and each write is ORed in so that Warning and Error
            // bits pile up across all blocks.
            DeviceReturnCodes errorCode = DeviceReturnCodes.NoErrors;
            FlowRuntimeBlock flowConfigBlock = new FlowRuntimeBlock();

            flowConfigBlock.BlockId = 1;
            int numberOfCoefficients;
            // Coefficients are sent as fixed-point numbers: the leading term is scaled by 2^30 and
            // sent as a float, and the higher terms are scaled by 2^31 and cast to int. For
            // example, a coefficient of 0.25 becomes 536870912 as an int, and a leading term of
            // 1.5 becomes 1610612736.0 as a float.
            double multiplier = Math.Pow(2, 30);
            double secondCoefMultiplier = multiplier * 2;
            double[] coefficients = primaryElement.GenCd.Coeff1;
            // Block 1 layout: slot 1 holds the polynomial order, slot 4 the lower bound, slot 6
            // the scaled leading term and slot 7 the second term.
            flowConfigBlock.SetIntegerValue(1, primaryElement.GenCd.PolyOrder1);
            flowConfigBlock.SetFloatValue(4, (float)primaryElement.GenCd.MinValue1);
            flowConfigBlock.SetFloatValue(6, (float)(coefficients[0] * multiplier));

            // With a single coefficient, slot 7 is never set and the block goes out with only
            // slots 1, 4 and 6 filled.
            if (coefficients.Length > 1)
            {
                flowConfigBlock.SetIntegerValue(7, (int)(coefficients[1] * secondCoefMultiplier));
            }

            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);
            this.progressPercent = 2;

            // ClearData empties the slots so that nothing from block 1 leaks into block 2.
            flowConfigBlock.ClearData();
            flowConfigBlock.BlockId++;
            // Coeff1 entries from index 2 up to index 5 go to slots 1 to 4 (index minus one). With
            // six coefficients, indices 2, 3, 4 and 5 fill slots 1, 2, 3 and 4. With three
            // coefficients, only slot 1 is set.
            for (numberOfCoefficients = 2; numberOfCoefficients < Math.Min(6, coefficients.Length); numberOfCoefficients++)
            {
                flowConfigBlock.SetIntegerValue((short)(numberOfCoefficients - 1), (int)(coefficients[numberOfCoefficients] * secondCoefMultiplier));
            }

            // Coeff2 must hold at least three entries, because the loop below reads indices 0 to 2
            // without checking the length.
            coefficients = primaryElement.GenCd.Coeff2;
            // The first three Coeff2 terms fill slots 5, 6 and 7 of block 2, after the Coeff1 tail
            // in slots 1 to 4.
            for (numberOfCoefficients = 0; numberOfCoefficients < 3; numberOfCoefficients++)
            {
                flowConfigBlock.SetIntegerValue(
                    (short)(numberOfCoefficients + 5),
                    (int)(coefficients[numberOfCoefficients] * secondCoefMultiplier));
            }

            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);
            this.progressPercent = 4;

            // BlockId still reads 2 here; the increment to 3 happens only after the exit check
            // below.
            flowConfigBlock.ClearData();
            // Coeff2 entries from index 3 onward fill slots 1 to 4, limited by how many entries
            // exist past the first three. With seven entries, min(4, 4) = 4, so indices 3 to 6 go
            // to slots 1 to 4. With five entries, min(4, 2) = 2, so only slots 1 and 2 are set.
            for (numberOfCoefficients = 1;
                 numberOfCoefficients <= Math.Min(4, coefficients.Length - 3);
                 numberOfCoefficients++)
            {
                flowConfigBlock.SetIntegerValue(
                    (short)numberOfCoefficients,
                    (int)(coefficients[numberOfCoefficients + 2] * secondCoefMultiplier));
            }

            flowConfigBlock.SetFloatValue(5, (float)primaryElement.GenCd.NormFactor);

            // An exit here drops block 3 entirely, even though its first five slots are already
            // filled.
            if (this.CheckExit())
            {
                return errorCode;
            }

            flowConfigBlock.BlockId++;
            if (fluid.Mu != null)
            {
                // coefficients now points at the viscosity polynomial, and the next block reads
                // from it. When Mu is null, the variable keeps Coeff2, but the null branch below
                // never reads it.
                coefficients = fluid.Mu.Coeff1;
                flowConfigBlock.SetIntegerValue(6, fluid.Mu.PolyOrder1);
            }

            // Block 3 carries the Coeff2 tail in slots 1 to 4, NormFactor in slot 5 and, when
            // viscosity data exists, the viscosity order in slot 6.
            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);

            this.progressPercent = 6;

            if (this.CheckExit())
            {
                return errorCode;
            }

            flowConfigBlock.ClearData();
            flowConfigBlock.BlockId++;
            // Without viscosity data, block 4 carries only slot 2 set to 1.
            if (fluid.Mu == null)
            {
                flowConfigBlock.SetFloatValue(2, 1);
            }
            else
            {
                flowConfigBlock.SetFloatValue(2, (float)fluid.Mu.MinValue1);
                flowConfigBlock.SetFloatValue(4, (float)(coefficients[0] * multiplier));

                // Slots 5, 6 and 7 take viscosity Coeff1 indices 1, 2 and 3 (i - 4), scaled by
                // 2^31, so Coeff1 needs at least four entries.
                for (int i = 5; i <= 7; i++)
                {
                    flowConfigBlock.SetIntegerValue((short)i, (int)(coefficients[i - 4] * secondCoefMultiplier));
                }
            }

            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);

            this.progressPercent = 8;

            if (this.CheckExit())
            {
                return errorCode;
            }

            // This block is neither cleared nor renumbered at this point. In the viscosity branch,
            // slots 1 to 6 overwrite what block 4 left, while slot 7 keeps its value from block 4.
            // In the other branch, the block is cleared and holds only slot 6 set to 1.
            if (fluid.Mu != null)
            {
                coefficients = fluid.Mu.Coeff2;
                // Viscosity Coeff2 indices 0 to 4 go to slots 1 to 5, so at least five entries are
                // read.
                for (int i = 0; i < 5; i++)
                {
                    flowConfigBlock.SetIntegerValue((short)(i + 1), (int)(coefficients[i] * secondCoefMultiplier));
                }

                flowConfigBlock.SetFloatValue(6, (float)fluid.Mu.NormFactor);
            }
            else
            {
                flowConfigBlock.ClearData();
                flowConfigBlock.SetFloatValue(6, 1);
            }

            if (this.CheckExit())
            {
                return errorCode;
            }

            // The block is passed on unwritten, with BlockId still 4, together with both scale
            // factors, so the called method continues from this state.
            errorCode |= this.UploadCompressibilityData(fluid, flowConfigBlock, multiplier, secondCoefMultiplier);

            if (this.CheckExit())
            {
                return errorCode;
            }

            errorCode |= this.UploadEnthalpyData(fluid, flowConfigBlock, multiplier, secondCoefMultiplier);

            if (this.CheckExit())
            {
                return errorCode;
            }

            // Y1 needs at least four coefficients: indices 0 and 1 are sent in block 24 and
            // indices 2 and 3 in block 25.
            coefficients = fluid.Y1.Coeff1;

            // BlockId is set to a fixed 24 rather than incremented, so the numbering after this
            // point does not depend on how many blocks the compressibility and enthalpy steps
            // wrote.
            flowConfigBlock.BlockId = 24;
            // Unlike the polynomial blocks above, the Y1 terms are sent as plain floats without
            // fixed-point scaling. No ClearData comes before this, so slots 1 to 5 keep whatever
            // the enthalpy step left in the block.
            flowConfigBlock.SetFloatValue(6, (float)coefficients[0]);
            flowConfigBlock.SetFloatValue(7, (float)coefficients[1]);

            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);
            
            this.progressPercent = 48;

            if (this.CheckExit())
            {
                return errorCode;
            }

            flowConfigBlock.ClearData();
            flowConfigBlock.BlockId++;
            flowConfigBlock.SetFloatValue(1, (float)coefficients[2]);
            flowConfigBlock.SetFloatValue(2, (float)coefficients[3]);

            if (this.CheckExit())
            {
                return errorCode;
            }

            // Block 25 layout: slots 1 and 2 hold Y1 terms 2 and 3, slot 3 holds Cann, and slots 4
            // to 7 hold Cjt entries 0 to 3 when Cjt is present.
            flowConfigBlock.SetFloatValue(3, (float)fluid.Cann);
            if (fluid.Cjt != null)
                for (int i = 4; i <= 7; i++)
                {
                    flowConfigBlock.SetFloatValue((short)i, (float)fluid.Cjt[i - 4]);
                }

            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);

            this.progressPercent = 50;

            // When Cjt is absent, block 26 starts empty. When Cjt is present, slots 1 to 5 take
            // Cjt entries 4 to 8 (i + 3), so Cjt is read up to index 8. Slots 6 and 7 are
            // overwritten below in both cases.
            if (fluid.Cjt == null)
            {
                flowConfigBlock.ClearData();
            }
            else
            {
                for (int i = 1; i <= 5; i++)
                {
                    flowConfigBlock.SetFloatValue((short)i, (float)fluid.Cjt[i + 3]);
                }
            }

            if (this.CheckExit())
            {
                return errorCode;
            }

            // Block 26 ends with the first two pipe-diameter coefficients as plain floats in slots
            // 6 and 7.
            flowConfigBlock.BlockId++;
            flowConfigBlock.SetFloatValue(6, (float)primaryElement.GenPipeD.Coeff1[0]);
            flowConfigBlock.SetFloatValue(7, (float)primaryElement.GenPipeD.Coeff1[1]);

            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);

            this.progressPercent = 52;

            flowConfigBlock.ClearData();
            flowConfigBlock.BlockId++;

            if (this.CheckExit())
            {
                return errorCode;
            }

            // Ed2 needs at least two coefficients. A third one goes to slot 3 if present;
            // otherwise slot 3 stays empty after the ClearData above.
            coefficients = primaryElement.GenEd2.Coeff1;
            flowConfigBlock.SetFloatValue(1, (float)coefficients[0]);
            flowConfigBlock.SetFloatValue(2, (float)coefficients[1]);
            if (coefficients.Length >= 3)
            {
                flowConfigBlock.SetFloatValue(3, (float)coefficients[2]);
            }

            // Slot 4 is an integer switch. It is 0 for fluid IDs 94 and 36 whatever their phase;
            // for any other fluid it is 0 when Phase is exactly "LIQUID" and 1 otherwise. The
            // comparison is case-sensitive, so "Liquid" gives 1.
            if (fluid.ID == 94 || fluid.ID == 36)
            {
                flowConfigBlock.SetIntegerValue(4, 0);
            }
            else
            {
                flowConfigBlock.SetIntegerValue(4, fluid.Phase != "LIQUID" ? 1 : 0);
            }
            
            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);

            this.progressPercent = 54;

            if (this.CheckExit())
            {
                return errorCode;
            }

            // No ClearData is needed before block 28, because all seven slots 1 to 7 are
            // overwritten with the fluid's initial values.
            flowConfigBlock.BlockId++;
            flowConfigBlock.SetFloatValue(1, (float)fluid.IniRho);
            flowConfigBlock.SetFloatValue(2, (float)fluid.IniCd);
            flowConfigBlock.SetFloatValue(3, (float)fluid.IniLmu);
            flowConfigBlock.SetFloatValue(4, (float)fluid.IniH);
            flowConfigBlock.SetFloatValue(5, (float)fluid.IniP);
            flowConfigBlock.SetFloatValue(6, (float)fluid.IniLd);
            flowConfigBlock.SetFloatValue(7, (float)fluid.IniKa);

            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);
            
            this.progressPercent = 56;

            return errorCode;
        }

        /// <summary>
        /// Runs the fluid downloader's UploadData, forwarding its progress and write errors to this
        /// object's handlers only for the length of the call.
        /// </summary>
        private DeviceReturnCodes UploadFluidData(Fluid fluid, bool needSendDeviceConfig)
        {
            // needSendDeviceConfig is passed through to the downloader's NeedSendDeviceConfig
            // property.
            BaseDeviceDownloader fluidDownloader = this.CreateFluidDownloader(fluid, needSendDeviceConfig);

            fluidDownloader.ProgressChanged += this.FluidData_ProgressChanged;
            fluidDownloader.WriteError += this.Downloader_WriteError;
            
            DeviceReturnCodes result = fluidDownloader.UploadData();

            // Detaching the handlers stops a discarded downloader from reaching this object
            // through its events.
            fluidDownloader.ProgressChanged -= this.FluidData_ProgressChanged;
            fluidDownloader.WriteError -= this.Downloader_WriteError;

            return result;
        }

        /// <summary>
        /// Re-raises a downloader's write error as this object's own WriteError event, with this
        /// object as the sender. When nothing is subscribed, the call does nothing.
        /// </summary>
        private void Downloader_WriteError(object sender, ReadEventArgs e)
        {
            this.WriteError?.Invoke(this, e);
        }

        /// <summary>
        /// Every fluid downloader shares this object's hart3051 connection and its errors list, so
        /// failures it records appear in the same collection that ProcessUploadException adds to.
        /// </summary>
        private BaseDeviceDownloader CreateFluidDownloader(Fluid fluid, bool needSendDeviceConfig)
        {
            return new CommonFluidDownloader(fluid, this.hart3051, this.errors)
            {
                NeedSendDeviceConfig = needSendDeviceConfig
            };
        }

        /// <summary>
        /// Same pattern as UploadFluidData, but for the primary element: attach handlers, upload,
        /// detach, and return the downloader's code.
        /// </summary>
        private DeviceReturnCodes UploadPeData(PrimaryElement primaryElement)
        {
            BaseDeviceDownloader peDownloader = this.CreatePeDownloader(primaryElement);

            peDownloader.ProgressChanged += this.PeDownloader_ProgressChanged;
            peDownloader.WriteError += this.Downloader_WriteError;

            DeviceReturnCodes result = peDownloader.UploadData();
            
            peDownloader.ProgressChanged -= this.PeDownloader_ProgressChanged;
            peDownloader.WriteError -= this.Downloader_WriteError;

            return result;
        }

        /// <summary>
        /// Builds a primary-element downloader on the shared connection and error list. It has no
        /// device-config switch, unlike the fluid one.
        /// </summary>
        private BaseDeviceDownloader CreatePeDownloader(PrimaryElement primaryElement)
        {
            return new CommonPeDownloader(primaryElement, this.hart3051, this.errors);
        }


        /// <summary>
        /// Runs the whole flow-configuration upload. Progress runs as follows: runtime blocks up to
        /// 56, 57 before the fluid data, 70 after it, 84 after the fluid union, 90 after the
        /// primary element, 96 after its union, and 98 after the version block. Finally, block 255
        /// is written and the configuration-changed flag is reset. Any CheckExit between stages
        /// returns the codes gathered so far, and the later stages are skipped.
        /// </summary>
        private DeviceReturnCodes UploadFlowConfig(Fluid fluid, PrimaryElement primaryElement, string repositoryVersion, bool needSendeDeviceConfig)
        {
            DeviceReturnCodes errorCode = DeviceReturnCodes.NoErrors;
            this.CheckConnected();

            // This block is used only for the version record (block 150) near the end; the runtime
            // blocks build their own.
            var flowConfigBlock = new FlowRuntimeBlock();

            errorCode |= this.UploadFlowRuntimeData(fluid, primaryElement);

            if (this.CheckExit())
            {
                return errorCode;
            }

            this.progressPercent = 57;

            errorCode |= this.UploadFluidData(fluid, needSendeDeviceConfig);
            this.progressPercent = 70;

            if (this.CheckExit())
            {
                return errorCode;
            }

            errorCode |= this.UploadFluidDataUnion(fluid);
            this.progressPercent = 84;

            if (this.CheckExit())
            {
                return errorCode;
            }

            errorCode |= this.UploadPeData(primaryElement);
            this.progressPercent = 90;

            if (this.CheckExit())
            {
                return errorCode;
            }

            errorCode |= this.UploadPeDataUnion(primaryElement);
            this.progressPercent = 96;

            if (this.CheckExit())
            {
                return errorCode;
            }

            flowConfigBlock.ClearData();
            flowConfigBlock.BlockId = 150;
            var parts = Application.ProductVersion.Split('.');
            for (int i = 0; i < Math.Min(4, parts.Length); i++)
            {
                string part = parts[i];
                // j counts how many padding zeros the part needs. It starts at 2 and drops by one
                // for each '0' written, and the digit positions are then shifted back by the final
                // j.
                int j = 2;
                while (part.Length < j)
                {
                    flowConfigBlock.InsertByte(1 + i + i + j - 2, 48);
                    j--;
                }

                for (int k = 0; k < part.Length; k++)
                {
                    flowConfigBlock.InsertByte(3 + i + i + k - j, (byte)part[k]);
                }
            }

            // The repository string loses its spaces and is then forced to exactly nine
            // characters, written to positions 9 to 17. A longer string is cut off, and a shorter
            // one is padded with '\0' characters, because growing StringBuilder.Length fills the
            // new space with nulls. Each char is cast to byte, so only its low eight bits are
            // sent.
            var repositoryBuilder = new StringBuilder(repositoryVersion);
            repositoryBuilder.Replace(" ", "");
            repositoryBuilder.Length = 9;
            for (int i = 0; i < 9; i++)
            {
                flowConfigBlock.InsertByte(i + 9, (byte)repositoryBuilder[i]);
            }

            errorCode |= this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);

            // The host keeps a copy of the version values just written.
            this.deviceEaVersion = Application.ProductVersion;
            // This keeps the first 11 characters of the unstripped string, not the nine bytes just
            // written. A repositoryVersion shorter than 11 characters is kept whole.
            this.deviceFlowRepositoryVersion = repositoryVersion.Substring(0, Math.Min(11, repositoryVersion.Length));
            this.progressPercent = 98;

            if (this.CheckExit())
            {
                return errorCode;
            }

            // The completion block is written only after the version block and after a final exit
            // check, so a cancelled upload never sends it.
            errorCode |= this.WriteDownloadComplete();
            // The reset is retried for as long as ProcessUploadException returns true. A false
            // result adds Error and the loop stops; a checksum error propagates out of this
            // method.
            do
            {
                try
                {
                    this.ResetConfigurationChangedFlag();
                }
                catch (CommunicationException ex)
                {
                    if (this.ProcessUploadException(ex))
                    {
                        continue;
                    }
                    else
                    {
                        errorCode |= DeviceReturnCodes.Error;
                    }
                }

                break;
            }
            while (true);

            return errorCode;
        }

        /// <summary>
        /// Sends an empty FlowRuntimeBlock numbered 255 as the last block of the flow-configuration
        /// sequence.
        /// </summary>
        private DeviceReturnCodes WriteDownloadComplete()
        {

            var flowConfigBlock = new FlowRuntimeBlock();
            flowConfigBlock.BlockId = 255;
            return this.WriteRuntimeFlowConfigurationBlock(flowConfigBlock);
        }

        /// <summary>
        /// Sorts a communication failure into one of three outcomes. Link-level errors ask
        /// OnWriteError and return its answer, where true means retry. Checksum errors also call
        /// OnWriteError but are then rethrown, so they leave the calling Upload method. Any other
        /// error is added to the shared errors list and gives false, and the caller then ORs in
        /// Error.
        /// </summary>
        private bool ProcessUploadException(CommunicationException exception)
        {
            if (exception.IsCommunicationError || exception.ErrorCode == CommunicationError.ChecksumInvalidError)
            {
                var result = this.OnWriteError(exception);
                if (exception.ErrorCode == CommunicationError.ChecksumInvalidError)
                {
                    throw exception;
                }
                else
                {
                    return result;
                }
            }
            else
            {
                this.errors.Add(exception);
            }

            return false;
        }

        /// <summary>
        /// Like UploadFluidData, but calls UploadDataUnion on a fluid downloader created with
        /// NeedSendDeviceConfig set to false.
        /// </summary>
        private DeviceReturnCodes UploadFluidDataUnion(Fluid fluid)
        {
            BaseDeviceDownloader unionDownloader = this.CreateFluidDownloader(fluid, false);
            unionDownloader.ProgressChanged += this.FluidDataUnion_ProgressChanged;
            unionDownloader.WriteError += this.Downloader_WriteError;
            
            DeviceReturnCodes result = unionDownloader.UploadDataUnion();

            unionDownloader.ProgressChanged -= this.FluidData_ProgressChanged;
            unionDownloader.WriteError -= this.Downloader_WriteError;

            return result;
        }

        /// <summary>
        /// Primary-element counterpart of UploadFluidDataUnion: UploadDataUnion is run with
        /// handlers attached only for the call.
        /// </summary>
        private DeviceReturnCodes UploadPeDataUnion(PrimaryElement pe)
        {
            BaseDeviceDownloader peUnionDownloader = this.CreatePeDownloader(pe);
            peUnionDownloader.ProgressChanged += this.PeUnionDownloader_ProgressChanged;
            peUnionDownloader.WriteError += this.Downloader_WriteError;
            
            DeviceReturnCodes result = peUnionDownloader.UploadDataUnion();

            peUnionDownloader.ProgressChanged -= this.PeUnionDownloader_ProgressChanged;
            peUnionDownloader.WriteError -= this.Downloader_WriteError;
            
            return result;
        }

        /// <summary>
        /// Writes custom and standard unit settings for flow rate, energy rate, totalizer,
        /// pressures and temperatures, raising progressPercent from 2 to 20 in steps of 2. Each
        /// custom-unit group is written only when one of its three fields changed, and the three
        /// fields are always sent together.
        /// </summary>
        private DeviceReturnCodes UploadUnits(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            // One UnitsCode instance is shared by all the branches below. Unit and EnergyFlowUnits
            // set by an earlier branch are still present when a later branch sends it.
            UnitsCode units = new UnitsCode();

            if (device.FlowRateCustomUnitCode.Changed || device.FlowRateCustomFactor.Changed || device.FlowRateCustomUnitLabel.Changed)
            {
                CustomUnitDto customUnit = new CustomUnitDto();

                units.Unit = (byte)device.FlowRateCustomUnitCode.Value.Value;

                customUnit.BaseUnit = units;
                // A missing scaling factor is sent as NaN rather than skipping the write.
                customUnit.ScalingFactor = (float)(device.FlowRateCustomFactor.Value ?? double.NaN);
                customUnit.UnitString = device.FlowRateCustomUnitLabel.Value;

                DeviceReturnCodes returnCode;
                do
                {
                    try
                    {
                        returnCode = this
                            .SetCustomUnits(DeviceVariableCode.VolumeFlowRate, customUnit);

                        // On an Error result, the fields stay marked as changed and no Submit
                        // happens. A Warning is recorded, and the fields are still submitted.
                        if (returnCode == DeviceReturnCodes.Error)
                        {
                            result = result | DeviceReturnCodes.Error;
                        }
                        else
                        {
                            if (returnCode == DeviceReturnCodes.Warning)
                            {
                                result = result | DeviceReturnCodes.Warning;
                            }

                            device.FlowRateCustomFactor.Submit();
                            device.FlowRateCustomUnitCode.Submit();
                            device.FlowRateCustomUnitLabel.Submit();
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // A true result retries SetCustomUnits with the same DTO. A false result
                        // records Error and falls through to break.
                        if (this.ProcessUploadException(ex))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }

            this.progressPercent = 2;

            if (device.EnergyRateCustomUnitCode.Changed || device.EnergyRateCustomFactor.Changed || device.EnergyRateCustomUnitLabel.Changed)
            {
                CustomUnitDto customUnit = new CustomUnitDto();

                // Only EnergyFlowUnits changes here. Unit keeps whatever the flow-rate branch
                // above set, or its default if that branch did not run.
                units.EnergyFlowUnits = device.EnergyRateCustomUnitCode.Value.Value;

                customUnit.BaseUnit = units;
                customUnit.ScalingFactor = (float)(device.EnergyRateCustomFactor.Value ?? double.NaN);
                customUnit.UnitString = device.EnergyRateCustomUnitLabel.Value;

                DeviceReturnCodes returnCode;
                do
                {
                    try
                    {
                        returnCode = this
                            .SetCustomUnits(DeviceVariableCode.EnergyFlowRate, customUnit);
                        if (returnCode == DeviceReturnCodes.Error)
                        {
                            result = result | DeviceReturnCodes.Error;
                        }
                        else
                        {
                            if (returnCode == DeviceReturnCodes.Warning)
                            {
                                result = result | DeviceReturnCodes.Warning;
                            }

                            device.EnergyRateCustomFactor.Submit();
                            device.EnergyRateCustomUnitCode.Submit();
                            device.EnergyRateCustomUnitLabel.Submit();
                        }

                        
                    }
                    catch (CommunicationException ex)
                    {
                        if (this.ProcessUploadException(ex))
                        {
                            continue;
                        }

                        result |= DeviceReturnCodes.Error;
                    }

                    break;
                }
                while (true);
            }

            this.progressPercent = 4;

            if (device.TotalizerCustomFactor.Changed || device.TotalizerCustomUnitCode.Changed || device.TotalizerCustomUnitLabel.Changed)
            {
                do
                {
                    try
                    {
                        // Only an exception counts as failure here. Whatever
                        // SetFlowTotalCustomUnits returns, the three totalizer fields are
                        // submitted once it returns.
                        this
                            .SetFlowTotalCustomUnits(
                                new CustomUnitDto(
                                    (byte)device.TotalizerCustomUnitCode.Value,
                                    (float)(device.TotalizerCustomFactor.Value ?? double.NaN),
                                    device.TotalizerCustomUnitLabel.Value));

                        device.TotalizerCustomFactor.Submit();
                        device.TotalizerCustomUnitCode.Submit();
                        device.TotalizerCustomUnitLabel.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (this.ProcessUploadException(exception))
                        {
                            continue;
                        }

                        result |= DeviceReturnCodes.Error;
                    }

                    break;
                }
                while (true);
            }

            this.progressPercent = 6;

            // The standard flow-rate unit is passed as the whole property to
            // WritePropertyIntUnits, unlike the energy unit below, which is checked for a change
            // here.
            result |= this.WritePropertyIntUnits(
                DeviceVariableCode.VolumeFlowRate,
                device.FlowRateUnitCode);

            this.progressPercent = 8;

            // The energy-rate unit goes out through the shared UnitsCode, with EnergyFlowUnits
            // overwritten by the standard code. The returned code is ORed in directly, and the
            // field is submitted whatever that code is.
            if (device.EnergyRateUnitCode.Changed)
            {
                units.EnergyFlowUnits = device.EnergyRateUnitCode.Value.Value;
                do
                {
                    try
                    {
                        result |= this.SetDeviceVariableUnits(DeviceVariableCode.EnergyFlowRate, units);
                        device.EnergyRateUnitCode.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (this.ProcessUploadException(exception))
                        {
                            continue;
                        }

                        result |= DeviceReturnCodes.Error;
                    }

                    break;
                }
                while (true);
            }

            this.progressPercent = 10;

            result |= this.WritePropertyIntUnits(
                DeviceVariableCode.TotalFlow,
                device.TotalizerUnitCode);

            this.progressPercent = 12;

            // The pressure units and, after them, the temperature units go through the typed
            // helpers, each tied to its device variable. Progress ends at 20 before the method
            // returns.
            result |= this.WritePropertyPressUnits(
                DeviceVariableCode.DyPressureVal,
                device.DiffPressUnitCode);

            this.progressPercent = 14;

            result |= this.WritePropertyPressUnits(
                DeviceVariableCode.AbsPress,
                device.StaticPressAbsoluteUnitCode);

            this.progressPercent = 16;

            result |= this.WritePropertyPressUnits(
                DeviceVariableCode.GagePress,
                device.StaticPressGageUnitCode);

            this.progressPercent = 18;

            result |= this.WritePropertyTempUnits(
                DeviceVariableCode.ProcTempVal,
                device.ProcessTempUnitCode);

            this.progressPercent = 20;

            result |= this.WritePropertyTempUnits(
                DeviceVariableCode.ModuleTempVal,
                device.ModuleTempUnitCode);

            return result;
        }

        /// <summary>
        /// Writes material data in two groups, each only when one of its fields changed. Connector
        /// and O-ring data go in one call; drain/vent and remote-seal data go in another. Progress
        /// is set to 26 between the two groups.
        /// </summary>
        private DeviceReturnCodes UploadMaterials(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            if (device.MatlConnector.Changed || device.MatlConnectorMaterial.Changed || device.MatlORingMaterial.Changed)
            {
                do
                {
                    try
                    {
                        // All three values are read with .Value.Value, so each must be non-null
                        // once any one of them changed; otherwise InvalidOperationException is
                        // thrown before any write.
                        this
                            .hart3051
                            .SetStaticDataSet1(
                                device.MatlConnector.Value.Value,
                                device.MatlConnectorMaterial.Value.Value,
                                device.MatlORingMaterial.Value.Value);

                        device.MatlConnector.Submit();
                        device.MatlConnectorMaterial.Submit();
                        device.MatlORingMaterial.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (this.ProcessUploadException(exception))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }

            this.progressPercent = 26;

            if (device.MatlDrainVentMaterial.Changed || device.MatlRemSealType.Changed || device.MatlRemSealFillFluid.Changed || device.MatlRemSealIsoMaterial.Changed || device.MatlRemSealNumber.Changed)
            {
                do
                {
                    try
                    {
                        // The remote-seal count is narrowed to short for the call.
                        this
                            .hart3051
                            .SetStaticDataSet2(
                                device.MatlDrainVentMaterial.Value.Value,
                                device.MatlRemSealType.Value.Value,
                                device.MatlRemSealFillFluid.Value.Value,
                                device.MatlRemSealIsoMaterial.Value.Value,
                                (short)device.MatlRemSealNumber.Value.Value);

                        device.MatlDrainVentMaterial.Submit();
                        device.MatlRemSealType.Submit();
                        device.MatlRemSealFillFluid.Submit();
                        device.MatlRemSealIsoMaterial.Submit();
                        device.MatlRemSealNumber.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (this.ProcessUploadException(ex))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }

            return result;
        }

        /// <summary>
        /// Writes the fixed process-temperature mode, unit and value, then the sensor limits. Each
        /// group is sent only if one of its fields changed, with progress set to 30 between them.
        /// </summary>
        private DeviceReturnCodes UploadProcessTemperature(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            if (device.ProcessTempMode.Changed || device.FixedTempUnitCode.Changed || device.FixedTempValue.Changed)
            {
                var temperature = new TemperatureInformationDto();
                // The mode is masked against the temperature-sensor bit of the auxiliary status.
                // When that bit is set, the user's chosen mode is sent; when it is clear,
                // MainSensor is sent whatever mode the user selected.
                var status = device.AuxStatusDataStatus.Value & StatusOptions.TemperatureSensor;
                if (status != StatusOptions.Ok)
                {
                    temperature.Mode = device.ProcessTempMode.Value.Value;
                }
                else
                {
                    temperature.Mode = FixedTemperatureMode.MainSensor;
                }

                // A missing unit falls back to Celsius. The fixed value has no fallback, so a null
                // value throws here.
                temperature.Unit = device.FixedTempUnitCode.Value ?? TemperatureUnit.Celsius;
                temperature.Value = (float)device.FixedTempValue.Value.Value;

                do
                {
                    try
                    {
                        // Assigning this property performs the device write, so a
                        // CommunicationException from it lands in the catch below, and the three
                        // fields are submitted only after it succeeds.
                        this.FixedProcessTemperatureMode = temperature;

                        device.ProcessTempMode.Submit();
                        device.FixedTempUnitCode.Submit();
                        device.FixedTempValue.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (this.ProcessUploadException(exception))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }

            this.progressPercent = 30;

            if (device.ProcessTempUSL.Changed || device.ProcessTempLSL.Changed)
            {
                do
                {
                    try
                    {
                        // The limits use ProcessTempUnitCode, not FixedTempUnitCode, and both
                        // limits are sent together even if only one changed.
                        this.SetProcessTemperatureSensorLimits(device.ProcessTempUnitCode.Value ?? TemperatureUnit.Celsius, (float)device.ProcessTempLSL.Value.Value, (float)device.ProcessTempUSL.Value.Value);

                        device.ProcessTempLSL.Submit();
                        device.ProcessTempUSL.Submit();
                    }
                    catch (CommunicationException ex)
                    {
                        if (this.ProcessUploadException(ex))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }

            return result;
        }

        /// <summary>
        /// Writes the burst-mode switch on every call, whether or not it changed, then writes the
        /// burst command and the four variable slots when any of them changed. Progress is set to
        /// 40 in between.
        /// </summary>
        private DeviceReturnCodes UploadBirstConfiguration(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            do
            {
                try
                {
                    // Only the Enabled state turns burst mode on; any other value, null included,
                    // sends false.
                    this.BurstMode = device.CommBurstEnable.Value == SwitchState.Enabled;
                    device.CommBurstEnable.Submit();
                }
                catch (CommunicationException exception)
                {
                    if (this.ProcessUploadException(exception))
                    {
                        continue;
                    }
                    else
                    {
                        result |= DeviceReturnCodes.Error;
                    }
                }

                break;
            }
            while (true);

            this.progressPercent = 40;

            if (device.CommBurstOption.Changed || device.CommBurstSlot0.Changed || device.CommBurstSlot1.Changed || device.CommBurstSlot2.Changed || device.CommBurstSlot3.Changed)
            {
                // The command and all four slots are sent as one configuration, so every one of
                // them must be non-null once any of them changed.
                var configuration = new BurstConfiguration();
                configuration.BurstModeCommand = device.CommBurstOption.Value.Value;
                configuration.BurstVariableSlots[0] = device.CommBurstSlot0.Value.Value;
                configuration.BurstVariableSlots[1] = device.CommBurstSlot1.Value.Value;
                configuration.BurstVariableSlots[2] = device.CommBurstSlot2.Value.Value;
                configuration.BurstVariableSlots[3] = device.CommBurstSlot3.Value.Value;

                do
                {
                    try
                    {
                        this.BurstModeConfiguration = configuration;
                        device.CommBurstOption.Submit();
						device.CommBurstSlot0.Submit();
                        device.CommBurstSlot1.Submit();
                        device.CommBurstSlot2.Submit();
                        device.CommBurstSlot3.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (this.ProcessUploadException(exception))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }

            return result;
        }

        /// <summary>
        /// Writes the four variable mappings as one collection when any of them changed, sets
        /// progress to 34, and then always goes on to the analog-output range.
        /// </summary>
        private DeviceReturnCodes UploadVariables(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            var variableAssignments = new VariableAssignmentsCollection();
            if (device.VarMapPrimary.Changed || device.VarMap2.Changed || device.VarMap3.Changed || device.VarMap4.Changed)
            {
                // Index 0 takes the primary mapping, and indices 1 to 3 take mappings 2 to 4.
                variableAssignments[0] = device.VarMapPrimary.Value.Value;
                variableAssignments[1] = device.VarMap2.Value.Value;
                variableAssignments[2] = device.VarMap3.Value.Value;
                variableAssignments[3] = device.VarMap4.Value.Value;
                do
                {
                    try
                    {
                        this.VariableAssignments = variableAssignments;

                        device.VarMapPrimary.Submit();
                        device.VarMap2.Submit();
                        device.VarMap3.Submit();
                        device.VarMap4.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (this.ProcessUploadException(exception))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }

            this.progressPercent = 34;

            result |= this.UploadAnalogOutput(device);

            return result;
        }

        /// <summary>
        /// Sends the lower and upper analog-output range values together when either one changed,
        /// in the unit held by UserPrimaryVariableUnits.
        /// </summary>
        private DeviceReturnCodes UploadAnalogOutput(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            if (device.AnalogOutputLowerRange.Changed || device.AnalogOutputUpperRange.Changed)
            {
                var units = new UnitsCode { Unit = UserPrimaryVariableUnits };
                var ranges = new RangeValues(
                    units,
                    (float)device.AnalogOutputLowerRange.Value.Value,
                    (float)device.AnalogOutputUpperRange.Value.Value);

                do
                {
                    try
                    {
                        // The property assignment performs the write. Both range fields are
                        // submitted only if it does not throw.
                        this.PrimaryVariableRanges = ranges;

                        device.AnalogOutputLowerRange.Submit();
                        device.AnalogOutputUpperRange.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (this.ProcessUploadException(exception))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }

            return result;
        }

        /// <summary>
        /// Builds the display-screen flag set from all nine switches and writes it when any of them
        /// changed. The value written is the full combination, not only the screens that changed.
        /// </summary>
        private DeviceReturnCodes UploadLcd(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            // With every switch off, the value written is None.
            var lcd = UserSelectableScreens.None;
            if (device.LcdDiffPress.Changed || device.LcdAbsolutePress.Changed || device.LcdEnergyRate.Changed || device.LcdFlowRate.Changed || device.LcdGagePress.Changed || device.LcdModuleTemp.Changed || device.LcdOutputPercent.Changed || device.LcdProcessTemp.Changed || device.LcdTotalizer.Changed)
            {
                if (device.LcdDiffPress.Value)
                {
                    lcd |= UserSelectableScreens.DifferentialPressure;
                }

                if (device.LcdAbsolutePress.Value)
                {
                    lcd |= UserSelectableScreens.AbsolutePressure;
                }

                if (device.LcdEnergyRate.Value)
                {
                    lcd |= UserSelectableScreens.EnergyRate;
                }

                if (device.LcdFlowRate.Value)
                {
                    lcd |= UserSelectableScreens.FlowRate;
                }

                if (device.LcdGagePress.Value)
                {
                    lcd |= UserSelectableScreens.GagePressure;
                }

                if (device.LcdModuleTemp.Value)
                {
                    lcd |= UserSelectableScreens.ModuleTemperature;
                }

                if (device.LcdOutputPercent.Value)
                {
                    lcd |= UserSelectableScreens.OutputPercent;
                }

                if (device.LcdProcessTemp.Value)
                {
                    lcd |= UserSelectableScreens.ProcessTemperature;
                }

                if (device.LcdTotalizer.Value)
                {
                    lcd |= UserSelectableScreens.Totalizer;
                }

                do
                {
                    try
                    {
                        // A retry resends the same combined flag value. The nine switches are
                        // submitted only after the assignment succeeds.
                        this.LcdAssignments = lcd;

                        device.LcdAbsolutePress.Submit();
                        device.LcdDiffPress.Submit();
                        device.LcdEnergyRate.Submit();
                        device.LcdFlowRate.Submit();
                        device.LcdGagePress.Submit();
                        device.LcdModuleTemp.Submit();
                        device.LcdOutputPercent.Submit();
                        device.LcdProcessTemp.Submit();
                        device.LcdTotalizer.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (this.ProcessUploadException(exception))
                        {
                            continue;
                        }
                        else
                        {
                            result |= DeviceReturnCodes.Error;
                        }
                    }

                    break;
                }
                while (true);
            }            
            // NoErrors is returned when nothing changed, since no write was attempted.
            return result;
        }
        #endregion		
    }
}
