/*
 * Computes the mixture's molecular weight as the content-weighted sum of its components' molecular
 * weights and stores it in result.
 */
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class AgaDcmMolecularWeight : ReferenceEquation
    {
        CompositionData compData;

        public AgaDcmMolecularWeight(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            compData = fluid.compositionData;
        }

        public override void Calculate()
        {
            double mw = 0;
            for (int i = 0; i < compData.Data.Count; i++)
            {
                // Content is a percentage; contents 50 and 50 with weights 16 and 30 give
                // 0.5*16+0.5*30 = 23.
                mw += (compData.Data[i].Content * compData.Data[i].MolecularWeight) / 100;
            }
            this.result = mw;
        }
    }
}
