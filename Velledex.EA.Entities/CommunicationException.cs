using System;
using System.Collections.Generic;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// An error or a warning of the communication with the device, with the command that gave it.
    /// A warning carries <see cref="CommunicationError.Ok"/> as its error code.
    /// </summary>
    public class CommunicationException : EAException
    {
        /// <summary>
        /// Errors of the link to the device (port, modem, line, busy device), as opposed to errors
        /// the device reports about a request. Callers retry these or give up the whole transfer.
        /// </summary>
        private static readonly HashSet<CommunicationError> communicationErrors = new HashSet<CommunicationError>
        {
            CommunicationError.DeviceBusy,
            CommunicationError.PortNotOpen,
            CommunicationError.PortError,
            CommunicationError.NoConnection,
            CommunicationError.CommunicationTimeout,
            CommunicationError.NoDeviceDetected,
            CommunicationError.NoDeviceFound,
            CommunicationError.DeviceOffLine,
            CommunicationError.SpecifiedDeviceIsNotConnected,
            CommunicationError.HART_INTERFACE_NOT_INITIALIZED,
            CommunicationError.HartDeviceIsNotSetup,
            CommunicationError.BufferOverflow,
            CommunicationError.ChecksumInvalidError,
            CommunicationError.MessageOverrun,
            CommunicationError.InvalidReply,
            CommunicationError.UnexpectedResponse,
            CommunicationError.GeneralError,
            CommunicationError.UnknownException,
            CommunicationError.UnrecoverableError
        };

        public CommunicationException() : this(CommunicationError.UnknownError, 0)
        {
        }

        public CommunicationException(CommunicationError error, int commandNumber)
            : this(null, error, commandNumber)
        {
        }

        /// <summary>
        /// The message replaces the text made from the error code.
        /// </summary>
        public CommunicationException(string message, CommunicationError error, int commandNumber)
            : base(message ?? string.Format("Command {0}: {1}", commandNumber, error))
        {
            ErrorCode = error;
            WarningCode = CommunicationWarning.None;
            CommandNumber = commandNumber;
        }

        public CommunicationException(CommunicationWarning warning, int commandNumber)
            : base(string.Format("Command {0}: {1}", commandNumber, warning))
        {
            ErrorCode = CommunicationError.Ok;
            WarningCode = warning;
            CommandNumber = commandNumber;
        }

        /// <summary>
        /// The HART command that failed; 0 when no command was sent.
        /// </summary>
        public int CommandNumber { get; private set; }

        public CommunicationError ErrorCode { get; private set; }

        public CommunicationWarning WarningCode { get; private set; }

        /// <summary>
        /// True for an error of the link to the device; false for errors the device reports about
        /// a request and for warnings.
        /// </summary>
        public bool IsCommunicationError
        {
            get { return communicationErrors.Contains(ErrorCode); }
        }
    }
}
