/*
 * Computes a discharge coefficient by passing rd, t and a flange-tap orifice calculator, built
 * from the same fluid and primary element, to the inherited CalculateCd.
 */
namespace Velledex.Common.ReferenceEquations {
    public class GostCd39Cd40 : GostCdBase {

        public GostCd39Cd40(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe) {
        }

        public override double Calculate(double rd, double t) {
            // A fresh calculator is built on each call, so its instance state never carries over
            // between calls.
            ISOFlangeTapOrificeMeterCd7_8 calculator = new ISOFlangeTapOrificeMeterCd7_8(fluid, pe);
            return CalculateCd(rd, t, calculator);
        }
    }
}
