using System.Linq;


namespace Velledex.Common.ReferenceEquations
{
    #region Class CompressibilityFromDensity

    /// <summary>
    /// Gas compressibility at conditions
    /// </summary>
    public class CompressibilityFromDensity : ReferenceEquation
    {
        #region Public Fields

        //Pressure and temperature to calculate gas compressibility
        public double p;
        public double t;
        /// <summary>
        /// Gas density at conditions
        /// </summary>
        public double density;

        /// <summary>
        /// Gas molecular weight.
        /// </summary>
        public double mWeight;
        #endregion

        #region Constructors

        public CompressibilityFromDensity(Velledex.Common.FluidParams fluid, Velledex.Common.PrimaryElementParams pe)
            : base(fluid, pe)
        {
            density = fluid.density;
            mWeight = fluid.mweight;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Calculate gas compressibility from density (static method).
        /// </summary>
        /// <param name="density">Density at conditions</param>
        /// <param name="molWeight">Molecular weight</param>
        /// <returns></returns>
        public static double Calculate(double pressure, double temperature, double density, double molWeight)
        {
            // Z = 144·P·M/(ρ·R·T), where P is in psia, ρ in lbm/ft3, R is 1545.35
            // ft·lbf/(lbmol·°R) and T = t+459.67. The factor 144 converts psi to lbf/ft2. A
            // density of 0 gives infinity.
            return (144 * pressure * molWeight) / (density * 1545.35 * (459.67 + temperature));
        }

        /// <summary>
        /// Calculate gas compressibility from density and molecular weight.
        /// </summary>
        public override void Calculate()
        {
            // The instance path uses the density and molecular weight captured at construction,
            // not any values updated later on the fluid.
            result = (144 * p * mWeight) / (density * 1545.35 * (459.67 + t));
        }

        /// <summary>
        /// Calculate gas compressibility.
        /// </summary>
        /// <param name="x1">Pressure in psi.</param>
        /// <param name="x2">Temperature in F.</param>
        /// <returns>Compressibility at given pressure and temperature.</returns>
        public override double Calculate(double x1, double x2)
        {
            // pressure (psi);
            p = x1;
            // F
            t = x2;

            this.Calculate();
            return result;
        }
        #endregion
    }
    #endregion

}
