namespace Velledex.EA.Entities
{
    /// <summary>
    /// Joule-Thomson coefficient of a fluid, with the equation and curve-fit settings it is
    /// generated from.
    /// </summary>
    public class JouleThomson : FluidPropertyValue
    {
        public JouleThomson()
            : base(null, "")
        {
        }

        public double Value
        {
            get { return SystemValue; }
            set { SystemValue = value; }
        }

        /// <summary>
        /// True for the fluids whose Joule-Thomson coefficient is calculated: database gases,
        /// AGA8 detail and ISO molar composition natural gas, air and superheated steam.
        /// </summary>
        public static bool IsApplicableToFluid(Fluid fluid)
        {
            if (fluid == null)
            {
                return false;
            }

            bool isDbGas = FluidPhaseConst.Gas == fluid.Phase
                           && !FluidIDConst.IsAgaGcm(fluid.ID)
                           && fluid.ID != FluidIDConst.AGA8Detail
                           && fluid.ID != FluidIDConst.ISOMolarComposition
                           && fluid.ID != FluidIDConst.CustomGas
                           && fluid.ID != FluidIDConst.IdealGas;

            return isDbGas
                   || fluid.ID == FluidIDConst.AGA8Detail
                   || fluid.ID == FluidIDConst.ISOMolarComposition
                   || fluid.ID == FluidIDConst.DBGasAir
                   || fluid.ID == FluidIDConst.SuperheatedSteam;
        }
    }
}
