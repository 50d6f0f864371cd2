/*
 * Reads and writes a device's configuration as numbered runtime flow configuration blocks through
 * IHart3051Smv, moving the data into and out of the PrimaryElement passed to the constructor.
 * LoadData reads blocks 100, 101 and 102 in turn, takes an ID from block 101 to choose a
 * converter, and lets the converter copy block contents into the element. UploadData does the
 * reverse with a formatter chosen from the element's Category and Type. LoadDataUnion builds its
 * converter from the ID property that LoadData sets, so before LoadData has run it sees 0. Between
 * blocks, progress jumps to fixed percentages and each method returns early once cancellation is
 * seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velledex.EA.Communication.Downloaders.Formatters;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.HartProtocol;
namespace Velledex.EA.Communication.Downloaders
{
    internal sealed class CommonPeDownloader : HartDeviceDownloader
    {
        /// <summary>
        /// Filled by converters on load and read by formatters on upload.
        /// </summary>
        private readonly PrimaryElement primaryElement;

        internal CommonPeDownloader(PrimaryElement pe, IHart3051Smv hartProtocol, ICollection<CommunicationException> errorsStorage) : base(hartProtocol, errorsStorage)
        {
            primaryElement = pe;
        }
        /// <summary>
        /// Reset to 0 at the start of LoadData and set only when block 101 is read, so a failed
        /// block 101 read leaves it 0 for LoadDataUnion as well.
        /// </summary>
        internal PrimaryElementHelpers.PrimaryElementID ID { get; set; }

        #region Download

        internal override DeviceReturnCodes LoadData()
        {
            ID = 0;
            try
            {
                var returnCode = DeviceReturnCodes.NoErrors;
                // A null block means a non-communication error that is already recorded in Errors,
                // so loading carries on with the Error flag set instead of stopping.
                var blockConfig = ReadRuntimeFlowConfigurationBlockDuringLoad(100);

                if (blockConfig == null)
                    returnCode |= DeviceReturnCodes.Error;
                ProgressPercent = 76;

                // Cancellation, or a null Protocol, returns the flags gathered so far.
                if (HartDownloadHelper.CheckExit(Protocol))
                    return returnCode;


                var blockCalibration = ReadRuntimeFlowConfigurationBlockDuringLoad(101);

                PrimaryElementConverter converter;
                if (blockCalibration == null)
                {
                    // Without block 101 there is no ID, but a CommonPeConverter is still built so
                    // that block 102 can be converted below.
                    returnCode |= DeviceReturnCodes.Error;
                    converter = new CommonPeConverter(primaryElement);
                }
                else
                {
                    ProgressPercent = 82;
                    // The ID is the unsigned 16-bit value at offset 9 of block 101 and decides
                    // which converter handles the remaining fields.
                    ID = (PrimaryElementHelpers.PrimaryElementID)blockCalibration.ExtractUShortValue(9);
                    converter = CreatePeConverter(primaryElement, ID);

                    // The description string is taken from blocks 100 and 101 together, which is
                    // why block 100 is kept until now.
                    converter.ConvertPeDescriptionString(blockConfig, blockCalibration);
                    converter.ConvertPipeDiameter(blockCalibration);
                    converter.ConvertPeId(blockCalibration);
                    converter.ConvertPeDimension(blockCalibration);
                    converter.ConvertUseJtFlag(blockCalibration);
                    converter.ConvertPeNominalLineSize(blockCalibration);
                    converter.ConvertDrainHoleID(blockCalibration);

                    converter.ConvertReferenceTemperatures(blockCalibration);
                }

                if (HartDownloadHelper.CheckExit(Protocol))
                    return returnCode;

                var blockMaterials = ReadRuntimeFlowConfigurationBlockDuringLoad(102);

                ProgressPercent = 88;

                if (blockMaterials == null)
                {
                    returnCode |= DeviceReturnCodes.Error;
                }
                else
                {
                    // A converter exists on both branches above, so materials are converted
                    // whether or not block 101 was read.
                    converter.ConvertPeMaterials(blockMaterials);
                }
                return returnCode;
            }
            catch (CommunicationException)
            {
                // Only a communication error that the retry handler declined escapes the block
                // reads, and it turns the whole load into Error.
                return DeviceReturnCodes.Error;
            }
        }

        /// <summary>
        /// Exactly two IDs get Pe9295Converter; every other value, including 0, gets a
        /// CommonPeConverter with PrimaryId set to it.
        /// </summary>
        private PrimaryElementConverter CreatePeConverter(PrimaryElement primaryElement, PrimaryElementHelpers.PrimaryElementID id)
        {
            if (id == PrimaryElementHelpers.PrimaryElementID.P9295FlowMeterPipe3InchSch40
                || id == PrimaryElementHelpers.PrimaryElementID.P9295FlowMeterPipe4InchSch40)
            {
                return new Pe9295Converter(primaryElement, id);
            }
            return new CommonPeConverter(primaryElement) { PrimaryId = id };
        }

        /// <summary>
        /// Retries one block read for as long as OnReadError asks for a retry, and rethrows a
        /// communication error once it declines. Any other CommunicationException is added to
        /// Errors and null is returned, so the caller only flags it and goes on.
        /// </summary>
        private FlowRuntimeBlock ReadRuntimeFlowConfigurationBlockDuringLoad(short blockNimber)
        {
            FlowRuntimeBlock block;
            do
            {
                try
                {
                    block = HartDownloadHelper.ReadRuntimeFlowConfigurationBlock(blockNimber, Protocol, Errors);
                    break;
                }
                catch (CommunicationException ex)
                {
                    if (ex.IsCommunicationError)
                    {
                        if (OnReadError(ex))
                            continue;
                        throw;
                    }
                    Errors.Add(ex);
                    block = null;
                    break;
                }
            } while (true);
            return block;
        }

        protected override bool OnReadError(CommunicationException ex)
        {
            // Cancellation is checked first, so a cancelled session stops retrying and the read
            // loop rethrows.
            if (HartDownloadHelper.CheckExit(Protocol)) return false;
            return base.OnReadError(ex);
        }
        #endregion

        #region Upload
        internal override DeviceReturnCodes UploadData()
        {
            PrimaryElementFormatter formatter = CreatePeFormatter();
            // Block 101 is created together with block 100 because FillPeDescriptionString spreads
            // the description over both; block 101 is written only after its other fields are
            // filled.
            FlowRuntimeBlock block100 = new FlowRuntimeBlock() { BlockId = 100 };
            FlowRuntimeBlock block101 = new FlowRuntimeBlock() { BlockId = 101 };

            formatter.FillPeDescriptionString(block100, block101);
            var returnCode = WriteRuntimeFlowConfigurationBlock(block100);

            ProgressPercent = 86;
            if (HartDownloadHelper.CheckExit(Protocol))
                return returnCode;

            formatter.FillPipeDiameter(block101);
            formatter.FillPeID(block101);

            formatter.FillPeDimension(block101);
            formatter.FillUseJtFlag(block101);
            formatter.FillPeNominalLineSize(block101);
            formatter.FillDrainHoleID(block101);
            formatter.FillReferenceTemperatures(block101);

            // The flags are OR-combined, so a Warning or Error from any block stays in the result.
            returnCode |= WriteRuntimeFlowConfigurationBlock(block101);

            ProgressPercent = 88;

            if (HartDownloadHelper.CheckExit(Protocol))
                return returnCode;

            FlowRuntimeBlock block102 = new FlowRuntimeBlock() { BlockId = 102 };

            formatter.FillPeMaterials(block102);
            returnCode |= WriteRuntimeFlowConfigurationBlock(block102);

            return returnCode;
        }

        private PrimaryElementFormatter CreatePeFormatter()
        {
            // Category 3 with Type 3 selects Pe9295Formatter; any other pair gets
            // CommonPeFormatter.
            if (primaryElement.Category == 3 && primaryElement.Type == 3)
            {
                return new Pe9295Formatter(primaryElement);
            }
            return new CommonPeFormatter(primaryElement);
        }
        #endregion

        internal override DeviceReturnCodes LoadDataUnion()
        {
            var returnCode = base.LoadDataUnion();

            PrimaryElementConverter converter = CreatePeConverter(primaryElement, ID);

            // With a count of 3, blocks 103, 104 and 105 are read.
            var blocksCount = converter.GetDataUnionBlocksCount();
            List<FlowRuntimeBlock> blocks = new List<FlowRuntimeBlock>(blocksCount);
            for (int i = 0; i < blocksCount; i++)
            {
                var block = ReadRuntimeFlowConfigurationBlockDuringLoad((short)(103 + i));
                if (block == null)
                    break;
                blocks.Add(block);
                if (HartDownloadHelper.CheckExit(Protocol))
                    return returnCode;
            }

            converter.ConvertDataUnion(blocks);

            return returnCode;
        }

        internal override DeviceReturnCodes UploadDataUnion()
        {
            var returnCode = base.UploadDataUnion();

            var formats = CreatePeFormatter();
            var dataUnionBlocks = formats.FillDataUnion();

            var count = dataUnionBlocks.Count();

            foreach (var block in dataUnionBlocks)
            {
                returnCode |= WriteRuntimeFlowConfigurationBlock(block);
                // Integer division: 3 blocks add 16 each, 48 in total. With no blocks the loop
                // body never runs, so nothing is divided by zero.
                ProgressPercent += 50 / count;
                if (HartDownloadHelper.CheckExit(Protocol))
                    break;
            }

            return returnCode;
        }
    }
}
