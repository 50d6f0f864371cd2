namespace Velledex.Common.ReferenceEquations
{
    public class ISOAs_CastInletVenturiCd18 : ReferenceEquation
    {
        public ISOAs_CastInletVenturiCd18(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {

        }

        /// <summary>
        /// From Formula 2.0 in ISO 5167-4-2003 E.
        /// Pai = 200000, Pbound = 2000000
        /// </summary>
        public override void Calculate()
        {
            // Constant coefficient, independent of the Reynolds number.
            result = 0.984;
        }

        /// <summary>
        /// From Formula 2.1 in ISO 5167-4-2003 E.
        /// </summary>
        /// <param name="reynoldsNumber">Reynolds Number</param>
        /// <returns>Discharge Coefficient</returns>
        public override double Calculate(double reynoldsNumber)
        {
            // Out-of-range values are clamped by writing to pe.reynolds, which changes the shared
            // primary element for other equations (GostCdBase reads it). In-range values leave
            // pe.reynolds untouched, so an earlier clamp persists. The coefficient stays 0.984
            // either way.
            if (reynoldsNumber < 200000) { pe.reynolds = 200000; }
            else if (reynoldsNumber > 2000000) { pe.reynolds = 2000000; }            

            Calculate();
            return result;
        }

        /// <summary>
        /// From Formula 2.1 in ISO 5167-4-2003 E.
        /// </summary>
        /// <param name="reynoldsNumber">Reynolds Number</param>
        /// <param name="temperature">Temperature, not used in equation</param>
        /// <returns>Discharge Coefficient</returns>
        public override double Calculate(double reynoldsNumber, double temperature)
        {
            // Temperature is ignored.
            return Calculate(reynoldsNumber);
        }
    }
}
