using System;
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    /// <summary>
    /// Define custom return codes of HART commands to give back bit mask information about execution
    /// </summary>
    [Flags]
    public enum DeviceReturnCodes : int
    {
        /// <summary>
        /// Bit values can be combined, for example Warning | ErrorRangeValues = 5.
        /// </summary>
        NoErrors = 0,
        Warning = 1,
        Error = 2,
        ErrorRangeValues = 4,

        /// <summary>
        /// Same value as <see cref="NoErrors"/>.
        /// </summary>
        Success = NoErrors,

        /// <summary>
        /// Same value as <see cref="Error"/>.
        /// </summary>
        OperationError = Error,

        /// <summary>
        /// Same value as <see cref="ErrorRangeValues"/>.
        /// </summary>
        RangeValuesError = ErrorRangeValues,

        /// <summary>
        /// The error code of the CommunicationException that Connect throws when no transmitter
        /// answers at the polling address; a search takes it as "no device here".
        /// </summary>
        DeviceNotFoundAtAnyBaudRate = (int)(CommunicationError.UnrecoverableError | CommunicationError.NoConnection)
    }

    /// <summary>
    /// Define Response status codes that device can deliver back when executing command
    /// </summary>
    internal static class ResponseStatusCodes
    {
        /// <summary>
        /// These are bits of one status byte and may be set together.
        /// </summary>
        public const int
            FieldDeviceMalfunction = 0x80,
            ConfigurationChanged = 0x40,
            ColdStart = 0x20,
            MoreStatusAvailable = 0x10,
            PrimaryVariableAnalogOutputFixed = 0x08,
            PrimaryVariableAnalogOutputSaturated = 0x04,
            NonPrimaryVariableOutOfLimits = 0x02,
            PrimaryVariableOutOfLimits = 0x01;
    }
}
