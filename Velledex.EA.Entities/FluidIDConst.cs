/*
 * Holds the integer fluid ids used across the entities, plus a test that picks out the AGA8
 * gross-method and ISO physical-property ids. The values follow no numeric order or range by kind,
 * so code must compare against the named constants rather than test ranges.
 */
namespace Velledex.EA.Entities
{
    public class FluidIDConst
    {
        public const int Null = 0;
        public const int CustomGas = 16;

        public const int SaturatedSteam = 36;
        public const int SaturatedSteamPT = 94;
        public const int AGA8Detail = 1;
        public const int AGA8GrossMethod1 = 2;
        public const int AGA8GrossMethod2 = 3;
        public const int ISOMolarComposition = 4;
        public const int ISOPhysicalProperties = 5;
        public const int SuperheatedSteam = 35;
        public const int DBGasAir = 6;
        public const int Ethylene = 7;
        public const int CustomLiquidT = 33;
        public const int Water = 17;
        public const int Ethanol = 18;
        public const int Methane = 19;
        public const int Nitrogen = 10;
        public const int Neon = 139;
        public const int CarbonDioxide = 13;
        public const int Ethane = 20;
        public const int Propane = 21;
        public const int HydrogenSulfide = 134; 
        public const int Hydrogen = 9;
        public const int CarbonMonoxide = 14;
        public const int Oxygen = 11;
        public const int iButane = 76;
        public const int nButane = 22;
        public const int iPentane = 82;
        public const int nPentane = 24;
        public const int nHexane = 144;
        public const int nHeptane = 28;
        public const int nOctane = 111;
        public const int nNonane = 141;
        public const int nDecane = 118;
        public const int Helium = 137;
        public const int Argon = 8; 
        public const int GasMixture = 15;
        public const int Acetylene = 45;
        public const int Tetrafluoroethane_1_1_2_2 = 47;
        public const int Vinylacetylene = 63;
        public const int IdealGas = 145;
        /// <summary>
        /// Isobutane equals iButane (76), and Isopentane equals iPentane (82). Either name
        /// therefore matches the same id, and the two names cannot both appear as case labels in
        /// one switch.
        /// </summary>
        public const int Isobutane = 76;
        public const int Isopentane = 82;
        public const int Isohexane = 143;

        /// <summary>
        /// Returns true only for 2, 3 and 5. AGA8Detail (1), ISOMolarComposition (4) and every
        /// other id return false.
        /// </summary>
        public static bool IsAgaGcm(int id)
        {
            return id == AGA8GrossMethod1 || id == AGA8GrossMethod2 || id == ISOPhysicalProperties;
        }
    }
}
