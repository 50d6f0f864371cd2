/*
 * Names equation types and exposes one of them, together with an integer N1, through an interface.
 */
namespace Velledex.Common.Conventional
{
    public enum ConventionalPreparerType
    {
        Y1,
        Ed2,
        Ed2SaturatedSteam,
        PipeD,
        PipeDSaturatedSteam,
        JTCoeff,
        JTCoeffSuperheatedSteam,
        JTCoeffDBGasNonAir,
        // Names the flow logic uses for the same equation types.
        Conventional = Y1,
        /// <summary>
        /// Each alias takes its target's value, e.g. Ed2SuperheatedSteam and Ed2SaturatedSteam are
        /// both 2, so they compare equal, cannot be two separate switch cases, and ToString may
        /// print either name.
        /// </summary>
        Ed2SuperheatedSteam = Ed2SaturatedSteam,
        PipeDWaterAndMachinedNozzle = PipeDSaturatedSteam,
        JTCoeffGasDBNonAir = JTCoeffDBGasNonAir
    }

    public interface IConventionalParams
    {
        ConventionalPreparerType EqType { get; set; }
        int N1 { get; set; }
    }
}
