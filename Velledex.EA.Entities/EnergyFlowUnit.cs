namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART energy flow unit codes, with the device's two custom unit codes.
    /// </summary>
    public enum EnergyFlowUnit : byte
    {
        /// <summary>
        /// Megajoules per hour.
        /// </summary>
        MJPerHour = 141,

        /// <summary>
        /// BTU per hour.
        /// </summary>
        BTUPerHour = 142,

        /// <summary>
        /// Therms per day (device-specific code).
        /// </summary>
        ThermsPerDay = 242,

        /// <summary>
        /// The custom unit.
        /// </summary>
        Custom = 248,

        /// <summary>
        /// The custom unit with a constant factor.
        /// </summary>
        CustomConstant = 249,

        /// <summary>
        /// HART "none": no unit.
        /// </summary>
        Undefined = 251,

        /// <summary>
        /// Same value as <see cref="BTUPerHour"/>.
        /// </summary>
        BtuPerHour = BTUPerHour,

        /// <summary>
        /// Same value as <see cref="BTUPerHour"/>.
        /// </summary>
        PER_HOUR_BTU = BTUPerHour,

        /// <summary>
        /// Million BTU per hour has no code of its own (same value as BTUPerHour).
        /// </summary>
        MMBTU_HOUR = BTUPerHour,

        /// <summary>
        /// Same value as <see cref="Custom"/>.
        /// </summary>
        RawCustom = Custom,

        /// <summary>
        /// Same value as <see cref="Custom"/>.
        /// </summary>
        CustomEnergyFlow = Custom,

        /// <summary>
        /// Same value as <see cref="Custom"/>.
        /// </summary>
        PercentDesignFlowUnit = Custom,

        /// <summary>
        /// Same value as <see cref="Custom"/>.
        /// </summary>
        FlowAnyOtherUnit = Custom,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        FlowCustom = CustomConstant,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        CustomEnergyFlowMass = CustomConstant,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        CustomMassFlow = CustomConstant,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        PercentOutputUnit = CustomConstant,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        Kgs = CustomConstant,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        Custom_HC = CustomConstant,

        /// <summary>
        /// Same value as <see cref="CustomConstant"/>.
        /// </summary>
        Custom_VC = CustomConstant
    }
}
