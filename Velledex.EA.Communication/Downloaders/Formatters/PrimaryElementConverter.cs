/*
 * Reverses PrimaryElementFormatter: each Convert method reads a field from the same
 * FlowRuntimeBlock offset the matching Fill method writes, and stores it on the wrapped
 * PrimaryElement. Subclasses override the empty hooks and report, through GetDataUnionBlocksCount,
 * how many data-union blocks ConvertDataUnion expects. PrimaryId is set either by a subclass
 * constructor or by ConvertPeId.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;

namespace Velledex.EA.Communication.Downloaders.Formatters
{
    // Converts a PE from HART format to MC format
    internal abstract class PrimaryElementConverter
    {
        protected PrimaryElementConverter(PrimaryElement primaryElement)
        {
            PE = primaryElement;
        }

        protected PrimaryElement PE
        {
            get;
            private set;
        }

        /// <summary>
        /// Subclasses use it for their line-size and schedule lookups.
        /// </summary>
        internal PrimaryElementHelpers.PrimaryElementID PrimaryId
        {
            get;
            set;
        }

        public abstract void ConvertPeDescriptionString(FlowRuntimeBlock block100, FlowRuntimeBlock block101);

        public virtual void ConvertPipeDiameter(FlowRuntimeBlock block101)
        {
            // Formatting and parsing with the invariant culture keeps the decimal separator
            // consistent whatever the machine's culture.
            PE.SystemTubeDiameter = Convert.ToDouble(
                block101.ExtractFloat(5).ToString(System.Globalization.CultureInfo.InvariantCulture),
                System.Globalization.CultureInfo.InvariantCulture);
        }

        //0CH PE Identification
        public virtual void ConvertPeId(FlowRuntimeBlock block101)
        {
            // The ushort at offset 9 is cast straight to the enum, so any code becomes a
            // PrimaryId; when the repository map returns null, Category, Type and Id keep their
            // previous values.
            ushort deviceId = (ushort)block101.ExtractUShortValue(9);
            PrimaryElementHelpers.PrimaryElementID peId = (PrimaryElementHelpers.PrimaryElementID)deviceId;
            PrimaryId = peId;

            var flowRepositoryData = PrimaryElementHelpers.PeToolkitRepMap.GetFlowRepositoryData(peId);

            if (flowRepositoryData != null)
            {
                PE.Category = flowRepositoryData.CategoryId;
                PE.Type = flowRepositoryData.TypeId;
                PE.Id = flowRepositoryData.ID;
            }
        }

        public virtual void ConvertPeDimension(FlowRuntimeBlock block101)
        {

        }

        public virtual void ConvertUseJtFlag(FlowRuntimeBlock block101)
        {

        }

        public virtual void ConvertPeNominalLineSize(FlowRuntimeBlock block101)
        {

        }

        public virtual void ConvertDrainHoleID(FlowRuntimeBlock block101)
        {

        }

        public virtual void ConvertReferenceTemperatures(FlowRuntimeBlock block101)
        {
            // Both the formatting and the parsing use the current culture, so the text round trip
            // matches on one machine.
            PE.SystemOrificeTemperature = Double.Parse(block101.ExtractFloat(21).ToString());
            PE.SystemTubeTemperature = Double.Parse(block101.ExtractFloat(25).ToString());
        }

        //02H: orifice material code, 1-byte structure 
        public virtual void ConvertPeMaterials(FlowRuntimeBlock block102)
        {
            // Looks up the orifice material code in AllPeMaterials by Id; the first match supplies
            // the name.
            int materialId = block102.ExtractByte(1);
            Material newMaterial;

            //Try to find material by id

            for (int i = 0; i < PE.AllPeMaterials.Count; i++)
            {
                if (PE.AllPeMaterials[i].Id == materialId)
                {
                    PE.OrificeMaterialName = PE.AllPeMaterials[i].Name;
                    break;
                }
            }

                        
            // If OrificeMaterial is still null afterwards, a placeholder material is added whose
            // name is the code in digits, so code 17 becomes "17".
            if (PE.OrificeMaterial == null)
            {
                newMaterial = new Material();
                newMaterial.Id = materialId;
                newMaterial.Name = materialId.ToString(System.Globalization.CultureInfo.InvariantCulture);

                PE.AllPeMaterials.Add(newMaterial);
                PE.OrificeMaterialName = newMaterial.Name;
            }

            // The tube material code at offset 2 goes through the same lookup and fallback against
            // AllTubeMaterials.
            materialId = block102.ExtractByte(2);

            for (int i = 0; i < PE.AllTubeMaterials.Count; i++)
            {
                if (PE.AllTubeMaterials[i].Id == materialId)
                {
                    PE.TubeMaterialName = PE.AllTubeMaterials[i].Name;
                    break;
                }
            }

            if (PE.TubeMaterial == null)
            {
                newMaterial = new Material();
                newMaterial.Id = materialId;
                newMaterial.Name = materialId.ToString(System.Globalization.CultureInfo.InvariantCulture);

                PE.AllTubeMaterials.Add(newMaterial);
                PE.TubeMaterialName = newMaterial.Name;
            }
        }

        public virtual int GetDataUnionBlocksCount()
        {
            // No data-union blocks by default; subclasses add their own count.
            return 0;
        }

        public virtual void ConvertDataUnion(IList<FlowRuntimeBlock> dataUnion) 
        {
        }

        /// <summary>
        /// Reads bytes from offset 1 until a zero byte or FlowRuntimeBlock.Size bytes, then decodes
        /// the bytes before the zero as ASCII; only block 100 is read.
        /// </summary>
        protected static System.Text.StringBuilder ExtractNameFromBlock100(FlowRuntimeBlock block100)
        {
            StringBuilder name = new StringBuilder(32);
            var blockCharArray = new byte[FlowRuntimeBlock.Size];

            // i ends as the index of the terminator, or as Size when no zero is found, and serves
            // as the decoded length: bytes 'A', 'B', 0 give length 2 and "AB".
            int i = 0;
            for (; i < FlowRuntimeBlock.Size; i++)
            {
                byte value = block100.ExtractByte(i + 1);
                blockCharArray[i] = value;

                if (value == 0) // Finish when we find 0 terminating
                {
                    break;
                }
            }

            var blockToUnicode = new ASCIIEncoding();
            name = new StringBuilder(blockToUnicode.GetString(blockCharArray, 0, i));
            return name;
        }
    }
}
