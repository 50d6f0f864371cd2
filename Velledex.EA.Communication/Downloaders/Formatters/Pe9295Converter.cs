/*
 * Decodes 9295 process-meter blocks back into a PrimaryElement. The name is inferred from the
 * "Std" marker the formatter writes, block 101 supplies the orifice diameter and line size, and
 * one data-union block gives the calibration factor, beta and schedule. ConvertPeNominalLineSize
 * must run before ConvertDataUnion, because the beta and schedule lookups read the line size it
 * stores in a static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;

namespace Velledex.EA.Communication.Downloaders.Formatters
{
    internal class Pe9295Converter : PrimaryElementConverter
    {
        /// <summary>
        /// Static, so it is shared by all instances and holds the line size from the last block 101
        /// any of them converted; it starts at 0.
        /// </summary>
        static int nominalLineSize;

        internal Pe9295Converter(PrimaryElement primaryElement, PrimaryElementHelpers.PrimaryElementID id)
            : base(primaryElement)
        {
            PrimaryId = id;
        }

        public override void ConvertPeDescriptionString(FlowRuntimeBlock block100, FlowRuntimeBlock block101)
        {
            // 00H IndividualName + \0 = PE Name = 32 + 1 = 33
            StringBuilder name = PrimaryElementConverter.ExtractNameFromBlock100(block100);

            if (name.ToString().Contains("Std"))
            {
                PE.Name = "9295 Process Meter - Standard Beta";
            }
            else
            {
                PE.Name = "9295 Process Meter - Custom Beta";
            }
        }

        public override void ConvertPeDimension(FlowRuntimeBlock block101)
        {
            base.ConvertPeDimension(block101);

            // Formatting with G7 and parsing back keeps seven significant digits, so the float
            // 2.067f yields the double 2.067 rather than 2.06699991...
            PE.SystemOrificeDiameter = Double.Parse(block101.ExtractFloat(11).ToString("G7"));
        }

        public override void ConvertPeNominalLineSize(FlowRuntimeBlock block101)
        {
            base.ConvertPeNominalLineSize(block101);
            nominalLineSize = block101.ExtractByte(16);

            var lineSizes = LineSizesBuilder.Build(PrimaryId) as System.ComponentModel.BindingList<LineSizeInfo>;
            // FirstOrDefault leaves SelectedLineSize null when no list entry has the code that was
            // read.
            PE.SelectedLineSize = lineSizes.Where(ls => ls.XMLEnumeration == nominalLineSize).FirstOrDefault();
        }

        public override int GetDataUnionBlocksCount()
        {
            // Adds the single block 103 this element reads.
            return base.GetDataUnionBlocksCount() + 1;
        }

        public override void ConvertDataUnion(IList<FlowRuntimeBlock> dataUnion)
        {
            FlowRuntimeBlock block103 = dataUnion.First();

            PE.CalibrationFactor = block103.ExtractFloat(1);
            int meterSchedule = block103.ExtractByte(7);

            // Only Id 1, the standard-beta variant, carries a beta code at offset 6, while the
            // schedule byte at offset 7 is read for both; a beta or schedule code with no match
            // gives null.
            if (PE.Id == 1)
            {
                var betas = Beta9295Builder.Build(nominalLineSize, meterSchedule) as System.ComponentModel.BindingList<Beta9295Info>;
                int beta = block103.ExtractByte(6);
                PE.StandardBeta = betas.Where(info => info.BetaSize == beta).FirstOrDefault();
            }

            var schedules = ScheduleBuilder.Build(PrimaryId, nominalLineSize) as System.ComponentModel.BindingList<ScheduleMeterInfo>;
            PE.PipeSchedule = schedules.Where(sch => sch.MeterSchedule == meterSchedule).FirstOrDefault();
        }
    }
}
