/*
 * Writes a 9295 process meter into the blocks Pe9295Converter reads. The name encodes standard or
 * custom beta, block 101 takes the orifice diameter at 11 and the line size at 16, and block 103
 * takes the calibration factor, beta and schedule. FillPeNominalLineSize needs SelectedLineSize
 * set, and FillDataUnion needs StandardBeta set when Id is 1.
 */
using System.Collections.Generic;
using Velledex.EA.Entities;

namespace Velledex.EA.Communication.Downloaders.Formatters
{
    internal class Pe9295Formatter : PrimaryElementFormatter
    {
        internal Pe9295Formatter(PrimaryElement pe)
            : base(pe)
        {
        }

        public override void FillPeDescriptionString(FlowRuntimeBlock block100, FlowRuntimeBlock block101)
        {
            // 00H IndividualName + \0 = PE Name = 32 + 1 = 33
            string name = PE.Id == 1 ? "9295 Process Meter - Std Beta" : "9295 Process Meter - Custom Beta";

            PrimaryElementFormatter.FillPeDescriptionString(block100, block101, name);
        }

        public override void FillPeDimension(FlowRuntimeBlock block101)
        {
            base.FillPeDimension(block101);

            block101.InsertFloat(11, (float)PE.SystemOrificeDiameter);
        }

        public override void FillPeNominalLineSize(FlowRuntimeBlock block101)
        {
            base.FillPeNominalLineSize(block101);

            block101.InsertByte(16, (byte)PE.SelectedLineSize.XMLEnumeration);
        }

        public override IEnumerable<FlowRuntimeBlock> FillDataUnion()
        {
            ICollection<FlowRuntimeBlock> resultBlocks = base.FillDataUnion() as ICollection<FlowRuntimeBlock>;

            FlowRuntimeBlock block103 = new FlowRuntimeBlock() { BlockId = 103 };
            block103.InsertFloat(1, (float)PE.CalibrationFactor);

            if (PE.Id == 1)
            {
                block103.InsertByte(6, (byte)PE.StandardBeta.BetaSize);
            }

            // A missing schedule is sent as 0.
            block103.InsertByte(7, (byte)(PE.PipeSchedule == null ? 0 : PE.PipeSchedule.MeterSchedule));

            resultBlocks.Add(block103);

            return resultBlocks;
        }
    }
}
