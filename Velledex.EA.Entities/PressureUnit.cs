namespace Velledex.EA.Entities
{
    /// <summary>
    /// HART pressure unit codes.
    /// </summary>
    public enum PressureUnit : byte
    {
        /// <summary>
        /// Inches of water at 68 degF.
        /// </summary>
        InH2OAt68F = 1,

        /// <summary>
        /// Inches of mercury at 0 degC.
        /// </summary>
        InHgAt0C = 2,

        /// <summary>
        /// Feet of water at 68 degF.
        /// </summary>
        FTH2OAt68F = 3,

        /// <summary>
        /// Millimeters of water at 68 degF.
        /// </summary>
        mmH2OAt68F = 4,

        /// <summary>
        /// Millimeters of mercury at 0 degC.
        /// </summary>
        mmHgAt0C = 5,

        /// <summary>
        /// Pounds per square inch.
        /// </summary>
        Psi = 6,

        /// <summary>
        /// Bar.
        /// </summary>
        Bar = 7,

        /// <summary>
        /// Milli bar.
        /// </summary>
        MilliBar = 8,

        /// <summary>
        /// Grams per square centimeter.
        /// </summary>
        GramPerCmSq = 9,

        /// <summary>
        /// Kilograms per square centimeter.
        /// </summary>
        KgPerCmSq = 10,

        /// <summary>
        /// Pascals.
        /// </summary>
        Pascals = 11,

        /// <summary>
        /// Kilo pascals.
        /// </summary>
        KiloPascals = 12,

        /// <summary>
        /// Torr.
        /// </summary>
        Torr = 13,

        /// <summary>
        /// Atmosphere.
        /// </summary>
        Atmosphere = 14,

        /// <summary>
        /// Inches of water at 60 degF.
        /// </summary>
        InH2OAt60F = 145,

        /// <summary>
        /// Megapascals.
        /// </summary>
        MPa = 237,

        /// <summary>
        /// Inches of water at 4 degC.
        /// </summary>
        InH2OAt4C = 238,

        /// <summary>
        /// Millimeters of water at 4 degC.
        /// </summary>
        mmH2OAt4C = 239,

        /// <summary>
        /// HART "none": no unit.
        /// </summary>
        Undefined = 251,

        /// <summary>
        /// Same value as <see cref="InH2OAt68F"/>.
        /// </summary>
        InH2O_68F = InH2OAt68F,

        /// <summary>
        /// Same value as <see cref="Psi"/>.
        /// </summary>
        PSI = Psi,

        /// <summary>
        /// Same value as <see cref="Psi"/>.
        /// </summary>
        K_PSI = Psi,

        /// <summary>
        /// Same value as <see cref="Pascals"/>.
        /// </summary>
        PascalsA = Pascals,

        /// <summary>
        /// No pressure unit of its own (same value as Undefined).
        /// </summary>
        Custom = Undefined
    }
}
