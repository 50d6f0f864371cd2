namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Evaluates a 2D fit at a pressure (psia) and temperature (deg.F), returning the fitted
    /// quantity (for compressibility fits MCoeff*sqrt(1/Z), for density fits sqrt(density)).
    /// </summary>
    public class Chebychev2DInterpolator
    {
        private readonly Chebychev2DCoefGenerator gen;

        public Chebychev2DInterpolator(Chebychev2DCoefGenerator gen)
        {
            this.gen = gen;
        }

        public double Interpolate(double p, double t)
        {
            double[] tp = Series(gen.cp, p - gen.inData.pMin);
            double[] ts = Series(gen.ct, 1.0 / (t + 459.67) - gen.inData.sMin);
            double sum = 0;
            for (int i = 0; i < tp.Length; i++)
            {
                for (int j = 0; j < ts.Length; j++)
                {
                    sum += gen.c[i, j] * tp[i] * ts[j];
                }
            }
            return sum * gen.nor * gen.inData.maxSqrtOneDivY;
        }

        /// <summary>
        /// Polynomial values at an offset from the axis minimum, by the generator's recurrence.
        /// </summary>
        private static double[] Series(double[] ct, double offset)
        {
            var t = new double[ct.Length];
            t[0] = 1.0;
            if (t.Length > 1)
            {
                t[1] = ct[1] * offset - 1.0;
            }
            for (int i = 2; i < t.Length; i++)
            {
                t[i] = t[1] * t[i - 1] - ct[i] * t[i - 2];
            }
            return t;
        }
    }
}
