/*
 * Computes a heating value for a composition by weighting each component's ideal heating value by
 * its content times its molecular weight. It uses the composition data captured at construction,
 * and the two-argument Calculate recomputes the same average.
 */
using Velledex.Common.Calc;
namespace Velledex.Common.ReferenceEquations
{
    public class NaturalGasEnthalpy1 : ReferenceEquation
    {
        CompositionData compData;

        public NaturalGasEnthalpy1(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            compData = fluid.compositionData;
        }

        public override void Calculate()
        {
            double numerator = 0;
            double denominator = 0;
            // Both sums run over every entry; an empty list leaves 0 / 0, which is NaN in double
            // arithmetic.
            for (int i = 0; i < compData.Data.Count; i++)
            {
                numerator += compData.Data[i].Content * compData.Data[i].IdealHeatingValue * compData.Data[i].MolecularWeight;
                denominator += compData.Data[i].Content * compData.Data[i].MolecularWeight;
            }
            result = numerator / denominator;
        }

        public override double Calculate(double t, double p)
        {
            Calculate();
            return result;
        }
    }
}
