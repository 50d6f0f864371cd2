using System;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// The HART field device status byte sent with every response; the bits are those of
    /// Communication.ResponseStatusCodes.
    /// </summary>
    [Flags]
    public enum StatusCodes : byte
    {
        /// <summary>
        /// No bit set.
        /// </summary>
        NoStatus = 0,

        /// <summary>
        /// Primary variable out of limits.
        /// </summary>
        PrimaryVariableOutOfLimits = 0x01,

        /// <summary>
        /// A variable other than the primary is out of limits.
        /// </summary>
        SecondaryVariableOutOfLimits = 0x02,

        /// <summary>
        /// Primary variable analog output saturated.
        /// </summary>
        AnalogOutputSaturated = 0x04,

        /// <summary>
        /// Primary variable analog output fixed.
        /// </summary>
        AnalogOutputFixed = 0x08,

        /// <summary>
        /// More status available (command 48).
        /// </summary>
        MoreDevStatusAvailable = 0x10,

        /// <summary>
        /// The device was reset or powered up.
        /// </summary>
        ColdStart = 0x20,

        /// <summary>
        /// The configuration has changed.
        /// </summary>
        ConfigurationChanged = 0x40,

        /// <summary>
        /// Field device malfunction.
        /// </summary>
        FieldDeviceMalfunction = 0x80,

        /// <summary>
        /// Same value as <see cref="PrimaryVariableOutOfLimits"/>.
        /// </summary>
        PvOutsideLimits = PrimaryVariableOutOfLimits,

        /// <summary>
        /// Same value as <see cref="SecondaryVariableOutOfLimits"/>.
        /// </summary>
        NpvOutsideLimits = SecondaryVariableOutOfLimits,

        /// <summary>
        /// Same value as <see cref="MoreDevStatusAvailable"/>.
        /// </summary>
        AdditionalDiagBits = MoreDevStatusAvailable
    }
}
