/*
 * A reference equation that returns the mean of the Cd values in the primary element's custom RnCd
 * table, whatever rd and t are.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class CalibratedCdAverage : ReferenceEquation
    {
        private readonly CustomCdData.RnCdPair[] RnCd;

        public CalibratedCdAverage(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            RnCd = pe.customCd.RnCd;
        }

        public override double Calculate(double rd, double t)
        {
            return Calculate(rd);
        }

        public override double Calculate(double rd)
        {
            double s = 0;
            foreach (var e in RnCd)
                s += e.Cd;
            // The mean is also stored in the inherited result field. An empty table gives 0/0,
            // which is NaN.
            result = s / RnCd.Length;
            return result;
        }
    }
}
