using System;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Fits a function sampled on a pressure by reciprocal-temperature grid with a product of
    /// pressure polynomials (cp) and temperature polynomials (ct). The series value times
    /// nor*maxSqrtOneDivY gives the fitted quantity back (Chebychev2DInterpolator).
    /// </summary>
    public class Chebychev2DCoefGenerator : ChebychevCoefGenerator
    {
        /// <summary>
        /// The preparer with the grid; the same object as preparerData.
        /// </summary>
        public Chebychev2DDataPreparer inData;

        /// <summary>
        /// Coefficients, indexed [pressure term, temperature term].
        /// </summary>
        public double[,] c;

        /// <summary>
        /// cp[1] scales p - pMin onto 0..2; cp[2..] are the recurrence constants.
        /// </summary>
        public double[] cp;

        /// <summary>
        /// ct[1] scales s - sMin onto 0..2; ct[2..] are the recurrence constants.
        /// </summary>
        public double[] ct;

        public double[] norp;

        public double[] nort;

        /// <summary>
        /// Mean absolute normalized grid value, times the power of two that fits the coefficients.
        /// </summary>
        public double nor;

        public Chebychev2DCoefGenerator(Chebychev2DDataPreparer preparer)
        {
            inData = preparer;
            preparerData = preparer;
        }

        public override void GenerateCoefficients()
        {
            inData.Prepare();
            int gridT = inData.sqrtOneDivY.GetLength(0);
            int gridP = inData.sqrtOneDivY.GetLength(1);
            int termsP = inData.npOver == 0 ? gridP : Math.Min(inData.npOver, gridP);
            int termsT = inData.ntOver == 0 ? gridT : Math.Min(inData.ntOver, gridT);

            cp = new double[termsP];
            norp = new double[termsP];
            cp[1] = 2.0 / ((gridP - 1) * inData.deltaP);
            double[,] basisP = BuildBasis(GridAxis(gridP), termsP, cp, norp, new double[termsP]);

            ct = new double[termsT];
            nort = new double[termsT];
            ct[1] = 2.0 / ((gridT - 1) * inData.deltaS);
            double[,] basisT = BuildBasis(GridAxis(gridT), termsT, ct, nort, new double[termsT]);

            nor = MeanAbs(Calc.Calculator.ConvertMatrixToVectorByRows(inData.sqrtOneDivY));

            // The grid is even and symmetric along both axes, so the polynomials are orthogonal
            // there and each coefficient is a projection.
            c = new double[termsP, termsT];
            for (int i = 0; i < termsP; i++)
            {
                for (int j = 0; j < termsT; j++)
                {
                    double sum = 0;
                    for (int row = 0; row < gridT; row++)
                    {
                        for (int col = 0; col < gridP; col++)
                        {
                            sum += inData.sqrtOneDivY[row, col] / nor * basisP[i, col] * basisT[j, row];
                        }
                    }
                    c[i, j] = sum / (norp[i] * nort[j]);
                }
            }
            double factor = FitFactor(c);
            nor *= factor;
            for (int i = 0; i < termsP; i++)
            {
                for (int j = 0; j < termsT; j++)
                {
                    c[i, j] /= factor;
                }
            }
        }

        private static double[] GridAxis(int count)
        {
            var x = new double[count];
            for (int k = 0; k < count; k++)
            {
                x[k] = 2.0 * k / (count - 1) - 1.0;
            }
            return x;
        }
    }
}
