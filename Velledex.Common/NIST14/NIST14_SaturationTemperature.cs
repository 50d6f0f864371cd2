namespace Velledex.Common.NIST14
{
    using ReferenceEquations;

    /// <summary>
    /// Saturation temperature (deg.F) at a pressure (psia) of a fluid with NIST14 equation data
    /// (NistCalculationBase.Fluids).
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class NIST14_SaturationTemperature : ReferenceEquation
    {
        private readonly SaturationTemperatureNist calculator = new SaturationTemperatureNist();

        public NIST14_SaturationTemperature(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            calculator.Use(NistCalculationBase.Fluids[fluid.repositoryId]);
        }

        public override double Calculate(double p)
        {
            result = calculator.Calculate(p);
            return result;
        }
    }
}
