using Velledex.Common;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Fluid category ids of the flow repository (Fluid/@Category) and the tests on them.
    /// </summary>
    public static class FluidCategory
    {
        public const int GasDetail = 1;
        public const int AgaGcmGross1 = 2;
        public const int AgaGcmGross2 = 3;
        public const int Iso12213MolarComposition = 4;
        public const int Iso12213Sger = 5;

        /// <summary>
        /// Air (fluid 6); its compressibility follows the AGA 8 detail method with the air composition.
        /// </summary>
        public const int RefPropGasIdealGas = 6;
        public const int Air = RefPropGasIdealGas;
        public const int RefPropGasCustomGas = 7;

        /// <summary>
        /// The gases of the fluid database (nitrogen, carbon dioxide, methane ...).
        /// </summary>
        public const int RefPropGasSimpleBinaryMixture = 8;
        public const int IdealGas = 9;
        public const int CustomGas = 10;

        /// <summary>
        /// The user-defined gas.
        /// </summary>
        public const int Custom = CustomGas;

        /// <summary>
        /// Water (fluid 17), whose density follows pressure and temperature.
        /// </summary>
        public const int RefPropLiquidPure = 11;
        public const int Water = RefPropLiquidPure;

        /// <summary>
        /// Saturated steam tracked by DP and static pressure (fluid 36).
        /// </summary>
        public const int SteamSaturatedPT = 12;
        public const int CustomLiquidT = 13;
        public const int SuperHeatedSteam = 15;

        /// <summary>
        /// Saturated steam tracked by DP and process temperature (fluid 94).
        /// </summary>
        public const int SteamSaturatedDP = 16;

        /// <summary>
        /// The liquids of the fluid database, whose density follows temperature alone.
        /// </summary>
        public const int CoolPropLiquidPure = 17;
        public const int CoolPropGasCustomGas = 18;
        public const int CoolPropGasIdealGas = 19;
        public const int CoolPropGasSimpleBinaryMixture = 20;

        public static bool IsNaturalGas(int category)
        {
            return category >= GasDetail && category <= Iso12213Sger;
        }

        /// <summary>
        /// AGA8 detail and ISO 12213 molar composition: characterized by the full composition.
        /// </summary>
        public static bool IsAgaDetail(int category)
        {
            return category == GasDetail || category == Iso12213MolarComposition;
        }

        /// <summary>
        /// AGA8 gross methods 1 and 2 and ISO 12213 SGERG: characterized by gross properties.
        /// </summary>
        public static bool IsAgaGross(int category)
        {
            return category == AgaGcmGross1 || category == AgaGcmGross2 || category == Iso12213Sger;
        }

        public static bool IsCustomGas(int category)
        {
            return category == CustomGas;
        }

        public static bool IsCustomLiquid(int category)
        {
            return category == CustomLiquidT;
        }

        public static bool IsIdealGas(int category)
        {
            return category == IdealGas;
        }

        public static bool IsSteam(int category)
        {
            return category == SteamSaturatedDP || category == SteamSaturatedPT || category == SuperHeatedSteam;
        }

        /// <summary>
        /// Gases of the fluid database, air included.
        /// </summary>
        public static bool IsDbGas(int category)
        {
            return category == RefPropGasIdealGas || category == RefPropGasCustomGas || category == RefPropGasSimpleBinaryMixture
                || category == CoolPropGasCustomGas || category == CoolPropGasIdealGas || category == CoolPropGasSimpleBinaryMixture;
        }

        /// <summary>
        /// Liquids of the fluid database, water included.
        /// </summary>
        public static bool IsDbLiquid(int category)
        {
            return category == RefPropLiquidPure || category == CoolPropLiquidPure;
        }

        /// <summary>
        /// Database fluids calculated with the NIST14 equations: those with a registered NIST14
        /// coefficient set.
        /// </summary>
        public static bool IsNist14(int fluidId, FluidCategoryId category)
        {
            return (IsDbGas((int)category) || IsDbLiquid((int)category)) && NistCalculationBase.Fluids.ContainsKey(fluidId);
        }

        /// <summary>
        /// True when the flow calculation of the category needs the static pressure sensor:
        /// every gas, superheated steam and saturated steam tracked by static pressure.
        /// </summary>
        public static bool IsSpRequired(int category)
        {
            return IsNaturalGas(category) || IsDbGas(category) || IsCustomGas(category) || IsIdealGas(category)
                || category == SuperHeatedSteam || category == SteamSaturatedPT;
        }
    }
}
