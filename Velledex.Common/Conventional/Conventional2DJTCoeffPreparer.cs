using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Joule-Thomson coefficient times sf, the permanent pressure loss over the differential
    /// pressure of the element (ISO 5167-2, 5.4.1) at the maximum differential pressure and the
    /// nominal point, so that the fit times the differential pressure is the temperature drop
    /// across the element.
    /// </summary>
    public class Conventional2DJTCoeffPreparer : Conventional2DDataPreparer
    {
        public double sf;

        public Conventional2DJTCoeffPreparer(FluidParams fluid, PrimaryElementParams pe, Conventional2DParams pars, ReferenceEquation refEq)
            : base(fluid, pe, pars, refEq)
        {
        }

        public override void Prepare()
        {
            var jt = refEq as JTCoeffBase;
            if (jt != null)
            {
                sf = jt.CalcPressureLossRatio(fluid.dPMax, fluid.pnom, fluid.tnom);
            }
            else
            {
                var finder = new ReynoldsNumberFinder(fluid, new PrimaryElementParams(pe));
                finder.CalcRe(fluid.dPMax, fluid.pnom, fluid.tnom);
                sf = JTCoeffBase.PressureLossRatio(pe.beta, finder.cd);
            }
            base.Prepare();
        }

        protected override double Value(double pressure, double temperature)
        {
            return refEq.Calculate(pressure, temperature) * sf;
        }
    }
}
