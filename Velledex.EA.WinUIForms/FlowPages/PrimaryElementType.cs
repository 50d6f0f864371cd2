using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.FlowPages
{
    /// <summary>
    /// Primary element type ids under the names the coefficient export of the Save / Send page
    /// uses; the values are those of <see cref="PrimaryElementTypeIdConst"/>, so each is only
    /// meaningful together with its category.
    /// </summary>
    internal static class PrimaryElementType
    {
        /// <summary>
        /// Process Flow Meter 9295 (Conditioning Orifice category): element 1 has a standard
        /// beta, element 2 a custom (nominal) beta.
        /// </summary>
        public const int ConditioningOrifice9295 = PrimaryElementTypeIdConst.ConditioningOrifice9295;
        public const int StandardBeta = PrimaryElementTypeIdConst.ConditioningOrifice9295;
        public const int NominalBeta = PrimaryElementTypeIdConst.ConditioningOrifice9295;

        /// <summary>
        /// GOST 8.586 orifice (Orifice category).
        /// </summary>
        public const int NozzleGOST = PrimaryElementTypeIdConst.GOST;

        /// <summary>
        /// Compact Annubar 405A (Annubar category): element 2 has a user defined K.
        /// </summary>
        public const int CONE_DP = PrimaryElementTypeIdConst.Annubar405A;

        /// <summary>
        /// The wedge meters (Wedge category): other wedge meter and Wedge Meter 9195.
        /// </summary>
        public const int VENTURI = PrimaryElementTypeIdConst.OtherWedgeMeter;
        public const int VENTURI_NOZZLE = PrimaryElementTypeIdConst.WedgeMeter9195;
    }
}
