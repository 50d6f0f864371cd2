/*
 * Holds Chebychev coefficient generators; NaturalGasOperatingRanger fills only genZ.
 */
using Velledex.Common.Chebychev;

namespace Velledex.EA.FlowAppLogic
{
    public class RhoZCoeffs
    {
        public Chebychev2DCoefGenerator genZ;
        public ChebychevCoefGenerator genRho;

    }
}
