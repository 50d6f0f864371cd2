using Velledex.EA.Entities;

namespace Velledex.Common.PrimaryElementRules
{
    // Category and type ids of the primary elements that the rules in this folder single out,
    // named as the rules name them. Kinds that no primary element of this program has get 0,
    // which no category or type id uses, so their branches never apply.

    /// <summary>
    /// Primary element categories.
    /// </summary>
    public enum PrimaryType
    {
        Annubar = PrimaryElementCategoryIdConst.Annubar,

        /// <summary>
        /// An Annubar is this program's averaging pitot tube.
        /// </summary>
        AveragingPitot = PrimaryElementCategoryIdConst.Annubar,

        Orifice = PrimaryElementCategoryIdConst.Orifice,

        /// <summary>
        /// The V-Cone types are in the "Other" category.
        /// </summary>
        Cone = PrimaryElementCategoryIdConst.Other
    }

    /// <summary>
    /// Primary element categories, as the temperature, line size and beta rules name them.
    /// </summary>
    public enum PulseCategory
    {
        Orifice = PrimaryElementCategoryIdConst.Orifice,
        EccentricOrifice = PrimaryElementCategoryIdConst.ConditioningOrifice,
        Venturi = PrimaryElementCategoryIdConst.Venturi,
        Cone = PrimaryElementCategoryIdConst.Other
    }

    /// <summary>
    /// Orifice types: the 405P compact orifice and the 1595 conditioning orifices.
    /// </summary>
    public enum PulseOrificeType
    {
        Orifice = PrimaryElementTypeIdConst.Orifice405P,
        OneFourteenFiveIso = PrimaryElementTypeIdConst.ConditioningOrifice1595,
        HaspOrificeOneFourteenFiveIso = PrimaryElementTypeIdConst.ConditioningOrifice9295
    }

    /// <summary>
    /// Primary element ids of the 405P: the one for line sizes up to 4 inches and the one for 4
    /// inches and more.
    /// </summary>
    public enum PulseLineSize
    {
        Size4in205p = 1,
        Size4in205x = 2
    }

    /// <summary>
    /// V-Cone types.
    /// </summary>
    public enum MassFlowConeTypes
    {
        Optimus = PrimaryElementTypeIdConst.StandardVCone,
        Minimus = PrimaryElementTypeIdConst.WaferVCone,
        ASME = PrimaryElementTypeIdConst.CalibratedVCone,
        Reflo = 0,
        Saniflo = 0
    }

    public enum PulseConeType
    {
        Minimus = PrimaryElementTypeIdConst.WaferVCone
    }

    public enum PulseVenturiType
    {
        Venturi = PrimaryElementTypeIdConst.VenturiConstantCd
    }

    public enum AveragingPitotTypes
    {
        Weldo = 0
    }

    public enum AnnubarType
    {
        Flomate = 0
    }
}
