using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Samples a primary-element equation of one argument. The gas expansion factor (Y1) is
    /// sampled in dp/p from 0 up in steps of the increment, at the nominal temperature; the Ed2
    /// and pipe diameter equations in Rankine temperature from tmin up in steps of the increment
    /// (spread evenly from tmin to tmax when the increment is not positive).
    /// </summary>
    public class Conventional1DDataPreparer
    {
        protected readonly FluidParams fluid;
        protected readonly PrimaryElementParams pe;
        protected readonly Conventional1DParams pars;
        protected readonly ReferenceEquation refEq;

        public double[] x;
        public double[] y;

        public Conventional1DDataPreparer(FluidParams fluid, PrimaryElementParams pe, Conventional1DParams pars, ReferenceEquation refEq)
        {
            this.fluid = fluid;
            this.pe = pe;
            this.pars = pars;
            this.refEq = refEq;
        }

        public virtual void Prepare()
        {
            int points = pars.Points;
            x = new double[points];
            y = new double[points];
            bool expansion = pars.EqType == ConventionalPreparerType.Y1;
            double start = expansion ? 0 : fluid.tmin + 459.67;
            double step = pars.Increment > 0 || expansion ? pars.Increment : (fluid.tmax - fluid.tmin) / (points - 1);
            for (int k = 0; k < points; k++)
            {
                x[k] = start + k * step;
                y[k] = expansion ? refEq.Calculate(x[k], fluid.tnom) : refEq.Calculate(x[k]);
            }
        }
    }
}
