/*
 * Upper-case phase names; string equality against them is case-sensitive.
 */
namespace Velledex.EA.Entities
{
    public class FluidPhaseConst
    {
        public const string Liquid = "LIQUID";
        public const string Gas = "GAS";
        public const string Steam = "STEAM";
    }
}
