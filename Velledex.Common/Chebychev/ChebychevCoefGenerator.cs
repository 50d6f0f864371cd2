using System;
using Velledex.Common.Calc.Matrices;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Common part of the Chebychev coefficient generators. A fit is a sum of coefficients times
    /// polynomials t0 = 1, t1 = x, ti = x*t(i-1) - ct[i]*t(i-2), where x maps the fitted axis onto
    /// -1..1 and ct[i] is the three-term recurrence constant of the polynomials that are
    /// orthogonal over the sample points (Forsythe). The transmitter evaluates the same series.
    /// </summary>
    public abstract class ChebychevCoefGenerator
    {
        /// <summary>
        /// The data preparer that samples the fitted function; a Chebychev1DDataPreparer or a
        /// Chebychev2DDataPreparer.
        /// </summary>
        public object preparerData;

        /// <summary>
        /// Samples the function through the preparer and computes the coefficients.
        /// </summary>
        public abstract void GenerateCoefficients();

        /// <summary>
        /// Fills ct (from index 2), the squared norms nort and the first moments nortt of the
        /// polynomials over x, and returns their values, one row per polynomial.
        /// </summary>
        protected static double[,] BuildBasis(double[] x, int terms, double[] ct, double[] nort, double[] nortt)
        {
            int n = x.Length;
            var basis = new double[terms, n];
            for (int i = 0; i < terms; i++)
            {
                if (i >= 2)
                {
                    ct[i] = nort[i - 1] / nort[i - 2];
                }
                for (int k = 0; k < n; k++)
                {
                    if (i == 0)
                    {
                        basis[i, k] = 1.0;
                    }
                    else if (i == 1)
                    {
                        basis[i, k] = x[k];
                    }
                    else
                    {
                        basis[i, k] = x[k] * basis[i - 1, k] - ct[i] * basis[i - 2, k];
                    }
                    nort[i] += basis[i, k] * basis[i, k];
                    nortt[i] += x[k] * basis[i, k] * basis[i, k];
                }
            }
            return basis;
        }

        /// <summary>
        /// Least-squares coefficients of y in the given basis, from the normal equations. On
        /// symmetric points the polynomials are orthogonal and the system is diagonal.
        /// </summary>
        protected static double[] LeastSquares(double[,] basis, double[] y)
        {
            int terms = basis.GetLength(0);
            int n = basis.GetLength(1);
            var normal = new double[terms, terms];
            var rhs = new double[terms];
            for (int i = 0; i < terms; i++)
            {
                for (int k = 0; k < n; k++)
                {
                    rhs[i] += basis[i, k] * y[k];
                }
                for (int j = 0; j < terms; j++)
                {
                    for (int k = 0; k < n; k++)
                    {
                        normal[i, j] += basis[i, k] * basis[j, k];
                    }
                }
            }
            var matrices = new MatrixOperation();
            return matrices.Multiply(matrices.Invert(normal), rhs);
        }

        /// <summary>
        /// The transmitter takes each series coefficient as a fraction of 2^31, so each must lie
        /// within (-1, 1); a normalized series starts at about 1. Returns the power of two that
        /// the coefficients are divided by, and their scale multiplied by, for them to fit.
        /// </summary>
        protected static double FitFactor(Array c)
        {
            double factor = 1.0;
            foreach (double v in c)
            {
                while (Math.Abs(v) / factor >= 1.0)
                {
                    factor *= 2;
                }
            }
            return factor;
        }

        /// <summary>
        /// Mean of the absolute values; the scale a series is normalized by.
        /// </summary>
        protected static double MeanAbs(double[] values)
        {
            double sum = 0;
            foreach (double v in values)
            {
                sum += Math.Abs(v);
            }
            return sum / values.Length;
        }
    }
}
