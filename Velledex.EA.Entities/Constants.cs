namespace Velledex.EA.Entities
{
    /// <summary>
    /// Fluid, primary element and state numbers used by the flow pages, taken from FluidIDConst,
    /// PrimaryElementCategoryIdConst and PrimaryElementTypeIdConst.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// No fluid, category, type or id chosen.
        /// </summary>
        public const int UNSPECIFIED = 0;

        /// <summary>
        /// FLUID ID AGA8 GCM 1.
        /// </summary>
        public const int FLUID_ID_AGA8_GCM_1 = FluidIDConst.AGA8GrossMethod1;

        /// <summary>
        /// FLUID ID AGA8 GCM 2.
        /// </summary>
        public const int FLUID_ID_AGA8_GCM_2 = FluidIDConst.AGA8GrossMethod2;

        /// <summary>
        /// The fluid entered by its ISO physical properties (methane based); it has the ISO physical properties page.
        /// </summary>
        public const int FLUID_ID_METHANE = FluidIDConst.ISOPhysicalProperties;

        /// <summary>
        /// The NGC9 natural gas, checked against its saved operating ranges as the database gases are: no fluid of
        /// this repository has this number (the natural gas methods 1 to 5 have no saved-range checks).
        /// </summary>
        public const int FLUID_ID_NGC9_NAT_GAS = -2;

        /// <summary>
        /// FLUID ID CUSTOM LIQ t.
        /// </summary>
        public const int FLUID_ID_CUSTOM_LIQ_T = FluidIDConst.CustomLiquidT;

        /// <summary>
        /// FLUID ID IDEAL GAS.
        /// </summary>
        public const int FLUID_ID_IDEAL_GAS = FluidIDConst.IdealGas;

        /// <summary>
        /// FLUID ID SAT STEAM.
        /// </summary>
        public const int FLUID_ID_SAT_STEAM = FluidIDConst.SaturatedSteam;

        /// <summary>
        /// FLUID ID SUPER HEATED STEAM.
        /// </summary>
        public const int FLUID_ID_SUPER_HEATED_STEAM = FluidIDConst.SuperheatedSteam;

        /// <summary>
        /// The category of the custom fluids.
        /// </summary>
        public const int FLUID_CAT_CUSTOM = FluidCategory.Custom;

        /// <summary>
        /// Ideal gas parameters calculated from the molecular weight.
        /// </summary>
        public const int IDEAL_GAS_PARAMETER_MW = (int)CalcIdealGasParamters.MolecularWeight;

        /// <summary>
        /// PE CAT ANNUBAR.
        /// </summary>
        public const int PE_CAT_ANNUBAR = PrimaryElementCategoryIdConst.Annubar;

        /// <summary>
        /// Cone meters: no category of this repository has this number.
        /// </summary>
        public const int PE_CAT_CONE = 8;

        /// <summary>
        /// Flow profilers: no category of this repository has this number.
        /// </summary>
        public const int PE_CAT_FP = 9;

        /// <summary>
        /// Magnetic meters: no category of this repository has this number.
        /// </summary>
        public const int PE_CAT_MAG = 10;

        /// <summary>
        /// PE TYPE ANNUBAR 485.
        /// </summary>
        public const int PE_TYPE_ANNUBAR_485 = PrimaryElementTypeIdConst.Annubar485_3051SFA;

        /// <summary>
        /// The meter tube type of the magnetic meter category.
        /// </summary>
        public const int PE_TYPE_METER_TUBE_2022 = 1;

        /// <summary>
        /// The last cone type.
        /// </summary>
        public const int PE_TYPE_REVERSE_CONE = PrimaryElementTypeIdConst.CalibratedVCone;

        /// <summary>
        /// Calibration factor given to a primary element that has none.
        /// </summary>
        public const double DEFAULT_CAL_FACTOR = 1.0;

        /// <summary>
        /// Application states, as WinUIForms.EAStateConst numbers them.
        /// </summary>
        public static class C_APP_STATE
        {
            /// <summary>
            /// The primary element is sized and the configuration complete (EAStateConst.EAOfflineComplete).
            /// </summary>
            public const int C_APP_STATE_SIZED_UPDATED = 2;
        }
    }
}
