/*
 * Fits a polynomial of degree N1 to the one-argument samples: each sample row holds the powers
 * 0..N1 of its argument, and the least-squares solve returns the coefficients lowest power first.
 */
using System;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Polynomial of degree N1 in the preparer's argument: y = sum(coeff[i] * x^i).
    /// </summary>
    public class Conventional1DCoefGenerator : ConventionalCoefGenerator
    {
        private readonly Conventional1DParams pars;

        public Conventional1DCoefGenerator(Conventional1DDataPreparer preparer, Conventional1DParams pars)
        {
            preparerData = preparer;
            this.pars = pars;
        }

        public override void GenerateCoefficients()
        {
            var preparer = (Conventional1DDataPreparer)preparerData;
            preparer.Prepare();
            // Degree N1 needs N1 + 1 coefficients; for example N1 = 2 gives rows of 1, x, x^2, and
            // the solve needs at least that many points.
            int terms = pars.N1 + 1;
            var a = new double[preparer.x.Length, terms];
            for (int k = 0; k < preparer.x.Length; k++)
            {
                for (int i = 0; i < terms; i++)
                {
                    a[k, i] = Math.Pow(preparer.x[k], i);
                }
            }
            coeff = LeastSquares(a, preparer.y);
        }
    }
}
