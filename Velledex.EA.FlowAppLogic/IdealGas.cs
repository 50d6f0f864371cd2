using Velledex.Common;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// Ideal gas parameters at the nominal point of the fluid: density = 144 p M / (1545.35 Z T),
    /// p in psia, T in Rankine. Each CalcAllFrom method takes the parameter the user entered and
    /// works out the others into the fluid parameters; the compressibility is always entered.
    /// </summary>
    public class IdealGas
    {
        /// <summary>
        /// Molecular weight of air, the reference of the specific gravity.
        /// </summary>
        private const double AirMolecularWeight = 28.9625;

        private readonly FluidParams fp;

        public IdealGas(FluidParams fp)
        {
            this.fp = fp;
        }

        /// <summary>
        /// A new compressibility with the molecular weight kept: the density follows.
        /// </summary>
        public void CalcAllFromZ(double z)
        {
            fp.z = z;
            fp.densityNom = new DensityFromCompressibility(fp, null).Calculate(fp.pnom, fp.tnom);
        }

        /// <summary>
        /// The density entered: the molecular weight follows from it and the compressibility.
        /// </summary>
        public void CalcAllFromRho(double rho)
        {
            fp.densityNom = rho;
            fp.mweight = rho * 1545.35 * fp.z * (fp.tnom + 459.67) / (144 * fp.pnom);
        }

        /// <summary>
        /// The molecular weight entered: the density follows.
        /// </summary>
        public void CalcAllFromMW(double mw)
        {
            fp.mweight = mw;
            CalcAllFromZ(fp.z);
        }

        /// <summary>
        /// The specific gravity entered: the molecular weight is that of air times it, then the
        /// density follows.
        /// </summary>
        public void CalcAllFromSG(double sg)
        {
            CalcAllFromMW(sg * AirMolecularWeight);
        }
    }
}
