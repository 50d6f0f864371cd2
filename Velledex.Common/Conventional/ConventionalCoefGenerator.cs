/*
 * Holds the fitted coefficients and the QR least-squares solve that the 1D and 2D polynomial
 * generators share; each subclass fills coeff in GenerateCoefficients from its preparer's samples.
 */
using System;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Common part of the plain polynomial generators: least-squares polynomial coefficients
    /// of sampled reference-equation values, lowest power first.
    /// </summary>
    public abstract class ConventionalCoefGenerator
    {
        /// <summary>
        /// The data preparer with the samples.
        /// </summary>
        public object preparerData;

        public double[] coeff;

        public abstract void GenerateCoefficients();

        /// <summary>
        /// Least-squares solution of a * c = y (rows are samples) by Householder reflections on
        /// the column-scaled matrix, which stays accurate with powers of large arguments.
        /// </summary>
        protected static double[] LeastSquares(double[,] a, double[] y)
        {
            int m = a.GetLength(0);
            int n = a.GetLength(1);
            // Works on copies, so the caller's matrix and values are left unchanged.
            var r = (double[,])a.Clone();
            var b = (double[])y.Clone();
            var scale = new double[n];
            for (int j = 0; j < n; j++)
            {
                for (int i = 0; i < m; i++)
                {
                    // Each column is divided by its largest absolute value so every entry lies
                    // within -1..1. For example, an x^2 column for x near 600 holds values near
                    // 360000 and would swamp the constant column. An all-zero column keeps scale 1
                    // so nothing is divided by zero.
                    scale[j] = Math.Max(scale[j], Math.Abs(r[i, j]));
                }
                scale[j] = scale[j] == 0 ? 1 : scale[j];
                for (int i = 0; i < m; i++)
                {
                    r[i, j] /= scale[j];
                }
            }
            for (int k = 0; k < n; k++)
            {
                double norm = 0;
                for (int i = k; i < m; i++)
                {
                    norm += r[i, k] * r[i, k];
                }
                norm = Math.Sqrt(norm);
                // The reflection maps column k at and below the diagonal onto alpha; giving alpha
                // the opposite sign of r[k,k] keeps r[k,k] - alpha from cancelling.
                double alpha = r[k, k] > 0 ? -norm : norm;
                var v = new double[m];
                v[k] = r[k, k] - alpha;
                for (int i = k + 1; i < m; i++)
                {
                    v[i] = r[i, k];
                }
                double vv = 0;
                for (int i = k; i < m; i++)
                {
                    vv += v[i] * v[i];
                }
                // A column that is already zero from the diagonal down gives a zero vector, and
                // that step is skipped.
                if (vv == 0)
                {
                    continue;
                }
                for (int j = k; j < n; j++)
                {
                    double dot = 0;
                    for (int i = k; i < m; i++)
                    {
                        dot += v[i] * r[i, j];
                    }
                    for (int i = k; i < m; i++)
                    {
                        r[i, j] -= 2 * v[i] * dot / vv;
                    }
                }
                // The same reflection is applied to the right-hand side, so after all n steps the
                // top n rows form an upper-triangular system R c = Q^T b.
                double dotB = 0;
                for (int i = k; i < m; i++)
                {
                    dotB += v[i] * b[i];
                }
                for (int i = k; i < m; i++)
                {
                    b[i] -= 2 * v[i] * dotB / vv;
                }
            }
            var c = new double[n];
            // Back substitution from the last coefficient up; the rows below n hold only the
            // residual. At least as many samples as terms are needed, or r[k,k] falls outside the
            // array.
            for (int k = n - 1; k >= 0; k--)
            {
                double sum = b[k];
                for (int j = k + 1; j < n; j++)
                {
                    sum -= r[k, j] * c[j];
                }
                c[k] = sum / r[k, k];
            }
            for (int j = 0; j < n; j++)
            {
                // Undoes the column scaling, giving coefficients for the unscaled matrix.
                c[j] /= scale[j];
            }
            return c;
        }
    }
}
