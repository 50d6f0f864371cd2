/*
 * Translates HART driver return codes, device response codes and protocol warnings and errors into
 * CommunicationException instances. Each exception carries a common CommunicationError or
 * CommunicationWarning value plus the number of the command that was sent. Each entry point first
 * resolves the command number through HartHelper. It then picks the result from the numeric code
 * and, for codes shared by several conditions, from the exact text of the Id. Codes that are not
 * matched fall back either to UnknownException or to a direct cast of the number onto the target
 * enum. ErrorResult is a small value type with three flags saying whether an outcome is an error,
 * a warning, or needs a retry.
 */
using System.Diagnostics.CodeAnalysis;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;
using Velledex.EA.HartProtocol.Common;
using CommunicationException = Velledex.EA.Entities.CommunicationException;

namespace Velledex.EA.Communication
{
	
	/// <summary>
	/// Stateless; every method builds and returns a new exception instead of throwing it, so the
	/// caller decides whether to throw.
	/// </summary>
	internal static class ErrorConverter
	{
		#region Internal methods

		/// <summary>
		/// Maps a driver-level return code, and only the HartResponseError case reads responceCode.
		/// PortNotOpen, WriteQueueFull, InvalidPortHandle and CommError all yield
		/// CommunicationError.PortNotOpen, two of them with their own message, so a caller that
		/// checks only the error value cannot tell them apart.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
			Justification = "Hart library contains unique errors but interface has common errors so we must convert them and we must have all branches.")]
		internal static CommunicationException ConvertCommunicationError(BaseProtocolCommand command, DeviceDriverApiReturnCodes returnCode, int responceCode)
		{
			// Resolved once before the switch so that every returned exception, the fallback
			// included, carries the command number.
			int commandNumber = HartHelper.GetCommandNumber(command);
			switch (returnCode)
			{
				case DeviceDriverApiReturnCodes.PortNotOpen:
					return new CommunicationException(CommunicationError.PortNotOpen, commandNumber);
				case DeviceDriverApiReturnCodes.WriteQueueFull:
					return new CommunicationException("The write queue was full.", CommunicationError.PortNotOpen, commandNumber);
				// PackQueueFull and RecordIsNull leave the switch and reach the UnknownException
				// return at the end, as does any return code that has no case.
				case DeviceDriverApiReturnCodes.PackQueueFull:
					break;
				case DeviceDriverApiReturnCodes.InvalidPortHandle:
					return new CommunicationException("The port handle was not valid.", CommunicationError.PortNotOpen, commandNumber);
				case DeviceDriverApiReturnCodes.RecordIsNull:
					break;
				case DeviceDriverApiReturnCodes.CommError:
					return new CommunicationException(CommunicationError.PortNotOpen, commandNumber);
				// Delegates to the response-code mapping: responceCode 32 gives UnexpectedValue, 7
				// gives InvalidReply, and 5 gives UnknownException.
				case DeviceDriverApiReturnCodes.HartResponseError:
					return ConvertResponceCommunicationError(commandNumber, responceCode);
			}
			return new CommunicationException(CommunicationError.UnknownException, commandNumber);
		}

		/// <summary>
		/// Recognises exactly two response codes; any other value, including 0, maps to
		/// UnknownException.
		/// </summary>
		private static CommunicationException ConvertResponceCommunicationError(int commandNumber, int responceCode)
		{
			if (responceCode == 32)
			{
				return new CommunicationException(CommunicationError.UnexpectedValue, commandNumber);
			}

			if (responceCode == 7)
			{
				return new CommunicationException(CommunicationError.InvalidReply, commandNumber);
			}
			return new CommunicationException(CommunicationError.UnknownException, commandNumber);
		}

		/// <summary>
		/// Maps a protocol warning to a warning-valued exception; warning must not be null, because
		/// ErrorCode is read without a check. Codes 8 and 30 each cover several conditions and are
		/// split by an exact, case-sensitive comparison of Id. A null or unrecognised Id takes the
		/// last branch of that group.
		/// </summary>
		internal static CommunicationException ConvertWarning(BaseProtocolCommand command, ProtocolError warning)
		{
			int commandNumber = HartHelper.GetCommandNumber(command);
			if (warning.ErrorCode == 8)
			{
				if (warning.Id == "SetToNearestPossibleValue")
					return new CommunicationException(CommunicationWarning.NearestPossibleValue, commandNumber);
				// Any code-8 warning whose Id is not exactly SetToNearestPossibleValue, including
				// one with a null Id, is reported as LoopCurrentMode.
				return new CommunicationException(CommunicationWarning.LoopCurrentMode, commandNumber);
			}
			if (warning.ErrorCode == 30)
			{
				if (warning.Id == "Fixed Value outside operating limits")
					return new CommunicationException(CommunicationWarning.OutsideOperationLimits, commandNumber);
				if (warning.Id == "MaxValueIsWithinRangeLimits")
					return new CommunicationException(CommunicationWarning.MaxValueIsWithinRange, commandNumber);
				if (warning.Id == "SensorLimitsAreWithinRangeLimits")
					return new CommunicationException(CommunicationWarning.SensorLimitsAreWithinRange, commandNumber);
				return new CommunicationException(CommunicationWarning.NotInUse, commandNumber);
			}
			if (warning.ErrorCode == 31)
				return new CommunicationException(CommunicationWarning.BurstModeToggle, commandNumber);
			if (warning.ErrorCode == 112)
				return new CommunicationException(CommunicationWarning.PowerCycle, commandNumber);
			if (warning.ErrorCode == 113)
				return new CommunicationException(CommunicationWarning.DeviceProtected, commandNumber);
			// Fallback: the numeric code is cast straight to CommunicationWarning, so code 40
			// becomes (CommunicationWarning)40 even if the enum has no member with that value,
			// since C# casts do not check enum membership.
			return new CommunicationException((CommunicationWarning)warning.ErrorCode, commandNumber);
		}

		/// <summary>
		/// Maps a protocol error through a chain of independent equality tests on ErrorCode, so the
		/// order of the blocks does not change the result; the code-73 test placed last behaves as
		/// if it were first. For codes 2, 6, 9, 10, 11, 12, 15, 29 and 68 the Id string picks a
		/// more specific error, and any other Id takes the group's final else.
		/// </summary>
		internal static CommunicationException ConvertError(BaseProtocolCommand command, ProtocolError error)
		{
			int commandNumber = HartHelper.GetCommandNumber(command);
			// Id tests use ordinal string equality, so "invalidUnitsSelection" in lower case would
			// not match and would end at InvalidSelection.
			if (error.ErrorCode == 2)
			{
				if (error.Id == "InvalidUnitsSelection")
					return new CommunicationException(CommunicationError.InvalidUnitsSelection, commandNumber);
				else if (error.Id == "InvalidSelectionOfDeviceVariable")
					return new CommunicationException(CommunicationError.InvalidDeviceVariableSelection, commandNumber);
				else if (error.Id == "InvalidSelectionOfModelString")
					return new CommunicationException(CommunicationError.InvalidModeString, commandNumber);
				else if (error.Id == "InvalidSelectionOfTransactionTableData")
					return new CommunicationException(CommunicationError.InvalidSelectionOfTransaction, commandNumber);
				else if (error.Id == "InvalidModeSelection")
					return new CommunicationException(CommunicationError.InvalidModeSelected, commandNumber);
				else
					return new CommunicationException(CommunicationError.InvalidSelection, commandNumber);
			}
			if (error.ErrorCode == 3)
				return new CommunicationException(CommunicationError.PasswordError, commandNumber);
			if (error.ErrorCode == 4)
				return new CommunicationException(CommunicationError.ParameterTooSmall, commandNumber);
			if (error.ErrorCode == 5)
				return new CommunicationException(CommunicationError.Busy, commandNumber);
			// Only the Id DeviceSpecificCommandError gives CommandError; every other code-6 error
			// is reported as NVFailure with a fixed message.
			if (error.ErrorCode == 6)
			{
				if (error.Id == "DeviceSpecificCommandError")
					return new CommunicationException(CommunicationError.CommandError, commandNumber);
				else
					return new CommunicationException("Transmitter Specific Command Error (NV Failure)", CommunicationError.NVFailure, commandNumber);
			}
			if (error.ErrorCode == 7)
				return new CommunicationException(CommunicationError.InvalidReply, commandNumber);
			// Example: ErrorCode 9 with Id IncorrectLoopCurrent gives IncorrectLoopCurrent, while
			// ErrorCode 9 with Id "Other" gives RangeValueTooHigh.
			if (error.ErrorCode == 9)
			{
				if (error.Id == "LowerRangeValueTooHigh")
					return new CommunicationException(CommunicationError.LowerRangeValueTooHigh, commandNumber);
				else if (error.Id == "IncorrectLoopCurrent")
					return new CommunicationException(CommunicationError.IncorrectLoopCurrent, commandNumber);
				else if (error.Id == "VanDusenConstantOutOfRange")
					return new CommunicationException(CommunicationError.ValueTooHigh, commandNumber);
				else if (error.Id == "LowAlarmTooHigh")
					return new CommunicationException(CommunicationError.LowAlarmTooHigh, commandNumber);
				else
					return new CommunicationException(CommunicationError.RangeValueTooHigh, commandNumber);
			}
			if (error.ErrorCode == 10)
			{
				if (error.Id == "LowAlarmTooLow")
					return new CommunicationException(CommunicationError.AValueTooLow, commandNumber);
				else if (error.Id == "LowerRangeValueTooLow")
					return new CommunicationException(CommunicationError.LowerRangeValueTooLow, commandNumber);
				else if (error.Id == "LowerSensorLimitTooLow")
					return new CommunicationException(CommunicationError.LowerSensorLimitTooLow, commandNumber);
				else
					return new CommunicationException(CommunicationError.RangeValueTooLow, commandNumber);
			}
			if (error.ErrorCode == 11)
			{
				if (error.Id == "ExcessCorrectionAttempted")
					return new CommunicationException(CommunicationError.AttemptToSetAtZero, commandNumber);
				else if (error.Id == "HighAlarmTooHigh")
					return new CommunicationException(CommunicationError.AValueTooHigh, commandNumber);
				else if (error.Id == "UpperRangeValueTooHigh")
					return new CommunicationException(CommunicationError.NotSameUnits, commandNumber);
				else if (error.Id == "UpperSensorLimitTooHigh")
					return new CommunicationException(CommunicationError.UpperSensorLimitTooHigh, commandNumber);
				else if (error.Id == "LoopCurrentNotActive")
					return new CommunicationException(CommunicationError.LoopCurrentNotActive, commandNumber);
				else if (error.Id == "InvalidSensorSelection")
					return new CommunicationException(CommunicationError.InvalidSensorSelection, commandNumber);
				else
					return new CommunicationException(CommunicationError.RangeValueOutOfLimits, commandNumber);
			}
			// The Id InvalidModeSelection maps to InvalidModeSelected here, just as under code 2.
			// An unrecognised code-12 Id falls back to InvalidUnitsSelection.
			if (error.ErrorCode == 12)
			{
				if (error.Id == "InvalidSelectionOfPageCode")
					return new CommunicationException(CommunicationError.InvalidSelectionOfPageCode, commandNumber);
				else if (error.Id == "HighAlarmTooLow")
					return new CommunicationException(CommunicationError.HighAlarmTooLow, commandNumber);
				else if (error.Id == "UpperRangeValueTooLow")
					return new CommunicationException(CommunicationError.ValueTooLow, commandNumber);
				else if (error.Id == "InvalidModeSelection")
					return new CommunicationException(CommunicationError.InvalidModeSelected, commandNumber);
				else
					return new CommunicationException(CommunicationError.InvalidUnitsSelection, commandNumber);
			}
			if (error.ErrorCode == 13)
				return new CommunicationException(CommunicationError.IncorrectPV, commandNumber);
			if (error.ErrorCode == 15)
			{
				if (error.Id == "UpperSensorLimitMustGreaterLowerSensorLimit")
					return new CommunicationException(CommunicationError.SensorLimitNotSet, commandNumber);
				else
					return new CommunicationException(CommunicationError.CommandNotImplemented, commandNumber);
			}
			if (error.ErrorCode == 16)
				return new CommunicationException(CommunicationError.AccessRestricted, commandNumber);
			if (error.ErrorCode == 18)
				return new CommunicationException(CommunicationError.IncorrectDAMaster, commandNumber);
			if (error.ErrorCode == 19)
				return new CommunicationException(CommunicationError.OutOfSet, commandNumber);
			if (error.ErrorCode == 28)
				return new CommunicationException(CommunicationError.InputValueIncorrect, commandNumber);
			if (error.ErrorCode == 29)
			{
				if (error.Id == "SpanTooSmall")
					return new CommunicationException(CommunicationError.SpanNotSet, commandNumber);
				else
					return new CommunicationException(CommunicationError.InvalidSpan, commandNumber);
			}
			if (error.ErrorCode == 64)
				return new CommunicationException(CommunicationError.TVNotEnable, commandNumber);
			if (error.ErrorCode == 65)
				return new CommunicationException(CommunicationError.ValueNotSet, commandNumber);
			if (error.ErrorCode == 67)
				return new CommunicationException(CommunicationError.PVNotAscending, commandNumber);
			if (error.ErrorCode == 68)
			{
				if (error.Id == "MaximumSmallerThanTotalizedValue")
					return new CommunicationException(CommunicationError.MaxSmallerTotalized, commandNumber);
				else
					return new CommunicationException(CommunicationError.LocalAdjustNotAllowed, commandNumber);
			}
			if (error.ErrorCode == 69)
				return new CommunicationException(CommunicationError.SensorMalfunction, commandNumber);
			if (error.ErrorCode == 72)
				return new CommunicationException(CommunicationError.LocalDisplayBusy, commandNumber);
			if (error.ErrorCode == 130)
				return new CommunicationException(CommunicationError.InvalidCharacters, commandNumber);
			// Codes 136, 144, 160 and 192 all carry PortNotOpen as the error value, so only the
			// message text tells them apart.
			if (error.ErrorCode == 136)
				return new CommunicationException("Longitudinal Parity Error", CommunicationError.PortNotOpen, commandNumber);
			if (error.ErrorCode == 144)
				return new CommunicationException("Framing Error", CommunicationError.PortNotOpen, commandNumber);
			if (error.ErrorCode == 160)
				return new CommunicationException("Overrun Error", CommunicationError.PortNotOpen, commandNumber);
			if (error.ErrorCode == 192)
				return new CommunicationException("Vertical Parity Error", CommunicationError.PortNotOpen, commandNumber);
			if (error.ErrorCode == 73)
				return new CommunicationException("Cannot apply custom units before they are configured.", CommunicationError.CannotApplyCustomUnitsBeforeFlowConfig, commandNumber);
			// Any code not tested above, for example 20, is cast directly to CommunicationError.
			// The result is whichever member has that numeric value, or an undefined enum value if
			// none does.
			return new CommunicationException((CommunicationError)error.ErrorCode, commandNumber);
		}

		#endregion
	}

	/// <summary>
	/// Value type, so copies are independent; the properties have private setters and are fixed
	/// once constructed, and default(ErrorResult) has all three flags false.
	/// </summary>
	internal struct ErrorResult
	{
		#region Ctor

		/// <summary>
		/// Only needRetry is required: new ErrorResult(true) yields NeedRetry true, IsError true
		/// and IsWarning false. The this() call zeroes the auto-property backing fields before they
		/// are assigned, which older C# versions require in struct constructors.
		/// </summary>
		internal ErrorResult(bool needRetry, bool isIsError = true, bool isWarning = false)
			: this()
		{
			NeedRetry = needRetry;
			IsError = isIsError;
			IsWarning = isWarning;
		}
		#endregion

		#region Internal properties

		internal bool IsError { get; private set; }
		internal bool IsWarning { get; private set; }
		internal bool NeedRetry { get; private set; }

		#endregion
	}
}
