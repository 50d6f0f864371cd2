namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Tells which databank gases are computed with the NIST14 equations: those whose equation
    /// data the flow repository supplied (NistCalculationBase.Fluids).
    /// </summary>
    public static class NistGasNameToEAMapper
    {
        public static bool IsOneOf16Gases(int repositoryId)
        {
            return NistCalculationBase.Fluids.ContainsKey(repositoryId);
        }
    }
}
