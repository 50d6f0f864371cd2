/*
 * Builds a ReferenceEquation with null fluid and primary-element parameters and adds no members of
 * its own.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class AlphaCoeff : ReferenceEquation
    {
        public AlphaCoeff() : base(null,null) { }
    }
}
