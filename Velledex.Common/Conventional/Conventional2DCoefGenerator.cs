/*
 * Fits a polynomial of pressure and temperature to the grid sampled by the 2D preparer. The grid
 * is flattened into one least-squares row per point, with one column per product p^i * t^j.
 */
using System;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Polynomial of pressure (psia) and temperature (deg.F) with NPOver by NTOver terms:
    /// y = sum(coeff[i * NTOver + j] * p^i * t^j).
    /// </summary>
    public class Conventional2DCoefGenerator : ConventionalCoefGenerator
    {
        private readonly Conventional2DParams pars;

        public Conventional2DCoefGenerator(Conventional2DDataPreparer preparer, Conventional2DParams pars)
        {
            preparerData = preparer;
            this.pars = pars;
        }

        public override void GenerateCoefficients()
        {
            var preparer = (Conventional2DDataPreparer)preparerData;
            preparer.Prepare();
            // Zero term counts fall back to the grid sizes, N1 pressure points and NT temperature
            // points, so the fit then has as many terms as points.
            int termsP = pars.NPOver > 0 ? pars.NPOver : pars.N1;
            int termsT = pars.NTOver > 0 ? pars.NTOver : pars.NT;
            int rows = preparer.y.GetLength(0);
            int cols = preparer.y.GetLength(1);
            var a = new double[rows * cols, termsP * termsT];
            var y = new double[rows * cols];
            for (int row = 0; row < rows; row++)
            {
                for (int col = 0; col < cols; col++)
                {
                    // Grid point (row, col) becomes sample k = row * cols + col. Its column i *
                    // termsT + j holds p^i * t^j, so with termsT = 3 the term p^1 * t^2 is at
                    // index 5.
                    int k = row * cols + col;
                    y[k] = preparer.y[row, col];
                    for (int i = 0; i < termsP; i++)
                    {
                        for (int j = 0; j < termsT; j++)
                        {
                            a[k, i * termsT + j] = Math.Pow(preparer.p[row, col], i) * Math.Pow(preparer.t[row, col], j);
                        }
                    }
                }
            }
            coeff = LeastSquares(a, y);
        }
    }
}
