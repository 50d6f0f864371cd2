/*
 * Checks the fluid ID in a converted configuration's FluidXML and reports failure by throwing, not
 * by returning false: Validate and ValidateFluidId either return true or throw. The constructor
 * copies the FluidXML, the newer-version flag and the file name from ParamsConvert. The flag
 * decides which exception a bad ID raises.
 */
using System;
using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.Convert
{
    public class FluidValidator
    {
        private FluidXML fluidXML;
        private bool isNewerVersionRequired;
        private string fileName;

        public FluidValidator(ParamsConvert paramsConvert)
        {
            fluidXML = paramsConvert.FluidXML;
            isNewerVersionRequired = paramsConvert.IsNewerVersionRequired;
            fileName = paramsConvert.FileName;
        }

        public bool Validate()
        {
            ValidateFluidId(fluidXML.FluidID);

            return true;
        }

        public bool ValidateFluidId(int fluidXmlId)
        {
            // Accepted IDs are 1 to 148 except 30, so 0, 30 and 149 all fail. With the flag set,
            // an EAException naming the file is raised; otherwise a ConvertException tagged
            // FluidID is raised.
            if (fluidXmlId < 1 || fluidXmlId > 148) //Fluid constraints
            {
                if (isNewerVersionRequired)
                {
                    throw new EAException(fileName + "\nConfiguration File requires \nnewer version of EA");
                }
                else
                {
                    throw new ConvertException("Wrong Fluid ID", "FluidID");
                }
            }
            if (fluidXmlId == 30)
            {
                if (isNewerVersionRequired)
                {
                    throw new EAException(fileName + "\nConfiguration File requires \nnewer version of EA");
                }
                else
                {
                    throw new ConvertException("Wrong Fluid ID", "FluidID");
                }
            }
            return true;
        }
    }
}
