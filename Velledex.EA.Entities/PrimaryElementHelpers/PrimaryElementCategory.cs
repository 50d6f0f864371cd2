namespace Velledex.EA.Entities.PrimaryElementHelpers
{
    /// <summary>
    /// Primary element categories of the flow repository under the names the pages use (values
    /// of PrimaryElementCategoryIdConst), and the element kinds the mappers treat alike.
    /// </summary>
    public static class PrimaryElementCategory
    {
        public const int OrificeCalc = PrimaryElementCategoryIdConst.Orifice;
        public const int CondOrifice9295 = PrimaryElementCategoryIdConst.ConditioningOrifice;

        /// <summary>
        /// The Compact Annubar 405A stands in the Annubar category.
        /// </summary>
        public const int FLANGES_CONE = PrimaryElementCategoryIdConst.Annubar;
        public const int WEDGE_METERS = PrimaryElementCategoryIdConst.Wedge;

        /// <summary>
        /// True for the Annubar averaging pitot tubes (485, Diamond II, 585, 405A).
        /// </summary>
        public static bool IsAnnubar(PrimaryElementID id)
        {
            return (id >= PrimaryElementID.Annubar485Standard && id <= PrimaryElementID.AnnubarDiamondIICalibrated)
                || id == PrimaryElementID.Annubar585
                || id == PrimaryElementID.Annubar405A
                || id == PrimaryElementID.Annubar405ACalibratedK;
        }

        /// <summary>
        /// True for the conditioning orifices (405C and the 1595 taps).
        /// </summary>
        public static bool IsConditioningOrifice(PrimaryElementID id)
        {
            return id >= PrimaryElementID.ConditioningOrifice405C && id <= PrimaryElementID.ConditioningOrifice1595Dd2Tap;
        }
    }
}
