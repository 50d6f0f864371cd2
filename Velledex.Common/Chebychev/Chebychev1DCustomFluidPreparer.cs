namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// The user's table of a custom fluid (fluid.customFluid: temperatures in deg.F and values)
    /// against reciprocal Rankine temperature; densities are fitted as their square root.
    /// </summary>
    public class Chebychev1DCustomFluidPreparer : Chebychev1DDataPreparer
    {
        public Chebychev1DCustomFluidPreparer(FluidParams fluid, PrimaryElementParams pe, Chebychev1DParams pars, bool density)
            : base(fluid, pe, pars, null)
        {
            squareRoot = density;
        }

        public override void Prepare()
        {
            double[] tF = fluid.customFluid.t;
            points = tF.Length;
            s = new double[points];
            x = new double[points];
            y = new double[points];
            sMin = double.MaxValue;
            for (int k = 0; k < points; k++)
            {
                x[k] = tF[k] + 459.67;
                s[k] = 1.0 / x[k];
                y[k] = Value(fluid.customFluid.y[k]);
                sMin = System.Math.Min(sMin, s[k]);
            }
        }
    }
}
