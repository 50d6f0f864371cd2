/*
 * Pairs two double values, tMaxMu and tMaxCpi, which the constructor stores in public, mutable
 * fields.
 */
namespace Velledex.EA.FlowAppLogic
{
    public class AdditionalFluidParams
    {
        public double tMaxMu;
        public double tMaxCpi;

        public AdditionalFluidParams(double tMaxMu, double tMaxCpi)
        {
            this.tMaxMu = tMaxMu;
            this.tMaxCpi = tMaxCpi;
        }
    }
}
