/*
 * Reloads a fluid's reference data from the flow repository by its phase, category and ID, and
 * copies that data into the given fluid in place. It then restores user-entered values that
 * certain fluid IDs keep. If loading fails, the fluid is left unchanged and false is returned;
 * otherwise the result is true.
 */
using System;
using System.Globalization;
using System.Xml;
using Velledex.EA.DataAccess;
using Velledex.EA.Entities;

namespace Velledex.EA.DeviceConfLogic
{
    public static class FluidConverter
    {
        public static bool ConvertFluid(Fluid fluid, XmlDocument flowRepository, CultureInfo flowRepositoryCulture)
        {
            //fluid is targeted converted fluid

            Fluid newFluid = new Fluid();
            var fluidDac = new FluidDac();
            double? oldUserTemperature = fluid.NullableUserReferenceTemperature;
            bool errorFlag = false;

            try
            {
                double? oldUserPressure = fluid.NullableUserReferencePressure;
                fluidDac.GetFluidById(newFluid, fluid.Phase, fluid.Category, fluid.ID, flowRepository, flowRepositoryCulture);

                if(!oldUserPressure.HasValue) //Reset user values as if a new fluid was selected
                {
                    newFluid.NullableUserReferencePressure = null;
                }
            }
            catch (EAException) //Failure for generating new fluid results in having to use the user input from the original fluid
            {
                newFluid = fluid;
                errorFlag = true;
            }
            catch (Exception)
            {
                // Any other failure also leaves the fluid unchanged.
                newFluid = fluid;
                errorFlag = true;
            }

            // newFluid is the same object as fluid only after a caught failure, so this reference
            // comparison skips the copy on error.
            if (newFluid != fluid)
            {
                // These values are captured before CopyReferenceData overwrites them, so the ID
                // branches below can put them back.
                double molecularWeight = fluid.MolecularWeight;
                double? isentropicExponent = fluid.IsentropicExponent.NullableValue;
                double compressibility = fluid.Compressibility.Value;
                double viscoCity = fluid.Viscosity.SystemValue;
                string fluidName = fluid.Name;

                fluid.CopyReferenceData(newFluid);
                // Each branch restores a different set: ID 16 keeps molecular weight, isentropic
                // exponent and name; ID 33 keeps only the name; ID 145 keeps molecular weight,
                // viscosity, compressibility and name.
                if (newFluid.ID == 16)
                {
                    fluid.MolecularWeight = molecularWeight;
                    fluid.IsentropicExponent.NullableValue = isentropicExponent;
                    fluid.Name = fluidName;
                }
                else if (newFluid.ID == 33)
                {
                    fluid.Name = fluidName;
                }
                else if (newFluid.ID == 2 ||
                    newFluid.ID == 5)
                {
                    // For IDs 2 and 5 the enthalpy is set from the HeatingValue in the fluid's
                    // AgaGcmData, read after the copy.
                    fluid.Enthalpy.SystemValue = fluid.AgaGcmData.HeatingValue;
                }
                else if (newFluid.ID == 145)
                {
                    //Linear Interpolation fluids have no calculated properties
                    fluid.MolecularWeight = molecularWeight;
                    fluid.Viscosity.SystemValue = viscoCity;
                    fluid.Compressibility.Value = compressibility;
                    fluid.Name = fluidName;
                }
            }

            return !errorFlag;
        }
    }
}
