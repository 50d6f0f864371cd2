/*
 * Fluid category names with spaces; matching them with ordinary string equality requires identical
 * spacing and case.
 */
namespace Velledex.EA.Entities
{
    public class FluidTypeConst
    {
        public const string NaturalGas = "Natural Gas";
        public const string DatabaseLiquid = "Database Liquid";
        public const string DatabaseGas = "Database Gas";
        public const string CustomLiquid = "Custom Liquid";
        public const string AllFluids = "All Fluids";
    }
}
