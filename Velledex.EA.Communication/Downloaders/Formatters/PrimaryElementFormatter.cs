using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;

namespace Velledex.EA.Communication.Downloaders.Formatters
{
    /// <summary>
    /// Base for writing an element into device blocks. Each step writes one group of fields, and
    /// subclasses add to or overwrite them.
    /// </summary>
    internal abstract class PrimaryElementFormatter
    {
        protected PrimaryElementFormatter(PrimaryElement pe)
        {
            PE = pe;
        }

        protected PrimaryElement PE
        {
            get;
            private set;
        }

        protected PrimaryElementHelpers.PrimaryElementID PeDeviceID
        {
            get;
            private set;
        }

        public abstract void FillPeDescriptionString(FlowRuntimeBlock block100, FlowRuntimeBlock block101);

        protected static void FillPeDescriptionString(FlowRuntimeBlock block100, FlowRuntimeBlock block101, string peFullName)
        {
            // Non-ASCII characters become '?'.
            byte[] peNameBytes = Encoding.ASCII.GetBytes(peFullName);

            //We check to see if we are over the maximum byte capacity
            int maxArrayLength = Math.Min(peNameBytes.Length, 32); // We limit the name to 32 characters

            // Characters 0-27 go to block 100 offsets 1-28; characters 28-31 go to block 101
            // offsets 1-4.
            FlowRuntimeBlock currentBlock = block100;
            // Now iterate through the list, and fill block100 block101
            for (int i = 0; i < maxArrayLength; i++)
            {
                // We check if we have reached the end of block 100
                int byteOffset = i % 28; // 28 characters per block
                currentBlock.InsertByte((short)(byteOffset + 1), peNameBytes[i]); // We fill the block with the current character

                if (i == 27) // 27 is the last char of block 100
                {
                    currentBlock = block101;
                }
            }
        }

        public virtual void FillPipeDiameter(FlowRuntimeBlock block101)
        {
            block101.InsertFloat(5, (float)PE.SystemTubeDiameter);
        }

        //0CH PE Identification
        public virtual void FillPeID(FlowRuntimeBlock block101)
        {
            // The id is recalculated here, so changes to category or type are picked up.
            UpdatePeID();
            block101.InsertUShortValue(9, (int)PeDeviceID);
        }

        // We update the PE ID in case Category and Type have changed
        protected void UpdatePeID()
        {
            PeFlowRepositoryData flowRepositoryData = new PeFlowRepositoryData(PE.Category, PE.Type, PE.Id);
            PeDeviceID = PrimaryElementHelpers.PeToolkitRepMap.GetToolkitId(flowRepositoryData);
        }

        public virtual void FillPeDimension(FlowRuntimeBlock block101)
        {
            
        }

        public virtual void FillUseJtFlag(FlowRuntimeBlock block101)
        {
            
        }

        public virtual void FillPeNominalLineSize(FlowRuntimeBlock block101)
        {
            
        }

        public virtual void FillDrainHoleID(FlowRuntimeBlock block101)
        {
            
        }

        //04H Reference Temperature (Orifice plate) & (Pipe Material)
        public virtual void FillReferenceTemperatures(FlowRuntimeBlock block101)
        {
            block101.InsertFloat(21, (float)PE.SystemOrificeTemperature);
            block101.InsertFloat(25, (float)PE.SystemTubeTemperature);
        }

        //02H Materials  
        public virtual void FillPeMaterials(FlowRuntimeBlock block102)
        {
            //02H: orifice material code, 1-byte structure 
            if (PE.OrificeMaterial != null)
            {
                // A missing material leaves its byte as the block already has it.
                block102.InsertByte(1, (byte)PE.OrificeMaterial.Id);
            }

            if (PE.TubeMaterial != null)
            {
                block102.InsertByte(2, (byte)PE.TubeMaterial.Id);
            }
        }

        //03H UserFlowCoefficient = 155 - 0 = 155 Bytes (38 blocks)
        public virtual IEnumerable<FlowRuntimeBlock> FillDataUnion()
        {
            // Subclasses add to this collection, so it must stay mutable.
            return new Collection<FlowRuntimeBlock>();
        }
    }    
}
