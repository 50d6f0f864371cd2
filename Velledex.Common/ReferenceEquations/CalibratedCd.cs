/*
 * Evaluates a coefficient from the Rn/Cd calibration table in pe.customCd. Each call clamps the
 * input to the table's first and last Rn, fits a Chebychev polynomial through ChebychevFactory,
 * and evaluates it with Chebychev1DInterpolator; the fit is redone on every call. Degree 3 is
 * fitted first. Degree 2 replaces it when CalcRdZero, applied to the cubic fit, gives a value
 * strictly inside RnMin..RnMax.
 */
using System;
using Velledex.Common.Chebychev;

namespace Velledex.Common.ReferenceEquations
{
    public class CalibratedCd : ReferenceEquation
    {
        private readonly CustomCdData.RnCdPair[] RnCd;
        private readonly double reMax;
        private readonly double reMin;

        public CalibratedCd(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe)
        {
            // The limits come from the first and last entries, so the table must be non-empty and
            // sorted by ascending Rn; an empty array throws here.
            RnCd = pe.customCd.RnCd;
            reMax = RnCd[RnCd.Length - 1].Rn;
            reMin = RnCd[0].Rn;
        }

        public override double Calculate(double rd, double t)
        {
            // The temperature argument is ignored.
            return Calculate(rd);
        }

        public override double Calculate(double rd)
        {
            if (rd < reMin)
            {
                rd = reMin;
            }
            if (rd > reMax)
            {
                rd = reMax;
            }
            Chebychev1DCoefGenerator generatedCoefficients = GetCoefficientGeneratorWithGeneratedCoefficients();
            Chebychev1DInterpolator chebInterpolator = new Chebychev1DInterpolator(generatedCoefficients);

            result = chebInterpolator.EvaluateCd(rd);

            return result;
        }

        public Chebychev1DCoefGenerator GetCoefficientGeneratorWithGeneratedCoefficients()
        {
            Chebychev1DCoefGenerator cdCoefficientGenerator = GenerateCoefficients(3);
            double rnMin = pe.customCd.RnMin;
            double rnMax = pe.customCd.RnMax;
            // Example: an RnMax of 1,048,576 = 2^20 gives rdMin = 1/20 = 0.05.
            double rdMin = 1 / Math.Log(rnMax, 2);
            //Check whether RD is within the calibration range.
            double rdZero = CalcRdZero(rdMin, cdCoefficientGenerator.ct, cdCoefficientGenerator.c);
            if (rnMin < rdZero && rdZero < rnMax)
            {
                cdCoefficientGenerator = GenerateCoefficients(2);
            }
            return cdCoefficientGenerator;
        }

        private Chebychev1DCoefGenerator GenerateCoefficients(int degree)
        {
            int calPoints = pe.customCd.RnCd.Length;
            Chebychev1DParams _chebychev1DParams = new Chebychev1DParams(degree, calPoints, ChebychevPreparerType.DischargeCoefficientCalibratedCd);
            Chebychev1DCoefGenerator cdCoefficientGenerator = ChebychevFactory.Create(fluid, pe, _chebychev1DParams, "NA");
            cdCoefficientGenerator.GenerateCoefficients();
            return cdCoefficientGenerator;
        }

        private double CalcRdZero(double rdMin, double[] cr, double[] c)
        {
            double num = 2 * c[2] * cr[1];
            double dem = 2 * c[2] * cr[1] * rdMin + 2 * c[2] - c[1];
            // Example: c[1] = c[2] = cr[1] = 1 and rdMin 0.05 give 2/1.1 ≈ 1.818 and a return of
            // about 3.53.
            return Math.Pow(2, num / dem);
        }
    }
}
