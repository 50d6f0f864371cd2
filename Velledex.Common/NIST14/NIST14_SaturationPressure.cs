namespace Velledex.Common.NIST14
{
    using ReferenceEquations;

    /// <summary>
    /// Saturation pressure (psia) at a temperature (deg.F) of a fluid with NIST14 equation
    /// data (NistCalculationBase.Fluids).
    /// </summary>
    // ReSharper disable once InconsistentNaming
    public class NIST14_SaturationPressure : ReferenceEquation
    {
        private readonly Calculator calculator = new Calculator();

        public NIST14_SaturationPressure(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            calculator.Use(NistCalculationBase.Fluids[fluid.repositoryId]);
        }

        public override double Calculate(double t)
        {
            result = calculator.Calculate(t);
            return result;
        }

        private class Calculator : NistCalculationBase
        {
            public double Calculate(double tF)
            {
                double tK = TemperatureFtoK(tF);
                double pBar, dLiquid, dVapor;
                satf(ref tK, out pBar, out dLiquid, out dVapor);
                return PressureBarToPsi(pBar);
            }
        }
    }
}
