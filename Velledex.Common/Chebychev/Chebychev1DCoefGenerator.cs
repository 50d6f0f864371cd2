using System;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Fits one sampled function of a single argument s. The series value times kf*bAbsSum gives
    /// the function back (Chebychev1DInterpolator).
    /// </summary>
    public class Chebychev1DCoefGenerator : ChebychevCoefGenerator
    {
        /// <summary>
        /// The preparer with the samples; the same object as preparerData.
        /// </summary>
        public Chebychev1DDataPreparer inData;

        /// <summary>
        /// Series coefficients, one per term.
        /// </summary>
        public double[] c;

        /// <summary>
        /// ct[1] scales s - sMin onto 0..2; ct[2..] are the recurrence constants; ct[0] is unused.
        /// </summary>
        public double[] ct;

        /// <summary>
        /// Squared norms of the polynomials over the sample points.
        /// </summary>
        public double[] nort;

        /// <summary>
        /// First moments of the squared polynomials; zero on symmetric sample points.
        /// </summary>
        public double[] nortt;

        /// <summary>
        /// Mean absolute sample value, the normalization of the fitted values.
        /// </summary>
        public double bAbsSum;

        public Chebychev1DCoefGenerator(Chebychev1DDataPreparer preparer)
        {
            inData = preparer;
            preparerData = preparer;
        }

        public override void GenerateCoefficients()
        {
            inData.Prepare();
            int terms = inData.degree;
            int n = inData.s.Length;

            double sMax = inData.s[0];
            foreach (double v in inData.s)
            {
                sMax = Math.Max(sMax, v);
            }

            ct = new double[terms];
            nort = new double[terms];
            nortt = new double[terms];
            ct[1] = 2.0 / (sMax - inData.sMin);

            var x = new double[n];
            for (int k = 0; k < n; k++)
            {
                x[k] = ct[1] * (inData.s[k] - inData.sMin) - 1.0;
            }

            bAbsSum = MeanAbs(inData.y);
            double scale = inData.kf * bAbsSum;
            var yn = new double[n];
            for (int k = 0; k < n; k++)
            {
                yn[k] = inData.y[k] / scale;
            }

            double[,] basis = BuildBasis(x, terms, ct, nort, nortt);
            c = LeastSquares(basis, yn);
            double factor = FitFactor(c);
            inData.kf *= factor;
            c = Array.ConvertAll(c, v => v / factor);
        }
    }
}
