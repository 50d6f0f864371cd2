namespace Velledex.EA.Entities
{
    /// <summary>
    /// Error carried by CommunicationException. Values below 256 are the device's response codes (the
    /// error converter casts an unlisted response code straight to this type); the errors of the
    /// program's own communication layer start at 256.
    /// </summary>
    public enum CommunicationError : int
    {
        /// <summary>
        /// HART response code 0: no error.
        /// </summary>
        Success = 0,

        /// <summary>
        /// HART response code 2: invalid selection.
        /// </summary>
        InvalidSelection = 2,

        /// <summary>
        /// HART response code 3: passed parameter too large.
        /// </summary>
        PassedParameterTooLarge = 3,

        /// <summary>
        /// HART response code 4: passed parameter too small.
        /// </summary>
        PassedParameterTooSmall = 4,

        /// <summary>
        /// HART response code 5: too few data bytes received.
        /// </summary>
        TooFewDataBytesReceived = 5,

        /// <summary>
        /// HART response code 6: device-specific command error.
        /// </summary>
        DeviceSpecific = 6,

        /// <summary>
        /// HART response code 7: in write protect mode.
        /// </summary>
        InWriteProtectMode = 7,

        /// <summary>
        /// HART response code 16: access restricted.
        /// </summary>
        AccessRestricted = 16,

        /// <summary>
        /// HART response code 17: invalid device variable.
        /// </summary>
        InvalidDeviceVariableCode = 17,

        /// <summary>
        /// HART response code 18: invalid units code.
        /// </summary>
        InvalidUnitCode = 18,

        /// <summary>
        /// Response code 19: not enough space to store the data.
        /// </summary>
        InsufficientSpace = 19,

        /// <summary>
        /// Response code 20: the master is not the primary master.
        /// </summary>
        NotInPrimaryMasterMode = 20,

        /// <summary>
        /// Response code 21: the string was truncated on the right.
        /// </summary>
        RightTruncationMade = 21,

        /// <summary>
        /// Response code 22: the string was truncated on the left.
        /// </summary>
        LeftTruncationMade = 22,

        /// <summary>
        /// HART response code 32: device busy.
        /// </summary>
        DeviceBusy = 32,

        /// <summary>
        /// HART response code 64: command not implemented.
        /// </summary>
        CommandNotImplemented = 64,

        /// <summary>
        /// HART communication error 0x82: buffer overflow.
        /// </summary>
        BufferOverflow = 130,

        /// <summary>
        /// Apply lower range value.
        /// </summary>
        ApplyLowerRangeValue = 256,

        /// <summary>
        /// At fixed current.
        /// </summary>
        AtFixedCurrent = 257,

        /// <summary>
        /// Attempt to set at zero.
        /// </summary>
        AttemptToSetAtZero = 258,

        /// <summary>
        /// Avalue too high.
        /// </summary>
        AValueTooHigh = 259,

        /// <summary>
        /// Avalue too low.
        /// </summary>
        AValueTooLow = 260,

        /// <summary>
        /// Cannot apply custom units before flow config.
        /// </summary>
        CannotApplyCustomUnitsBeforeFlowConfig = 261,

        /// <summary>
        /// Checksum invalid error.
        /// </summary>
        ChecksumInvalidError = 262,

        /// <summary>
        /// Command error.
        /// </summary>
        CommandError = 263,

        /// <summary>
        /// Command specific error warning.
        /// </summary>
        CommandSpecificError_Warning = 264,

        /// <summary>
        /// Communication timeout.
        /// </summary>
        CommunicationTimeout = 265,

        /// <summary>
        /// Custom units not configured.
        /// </summary>
        CustomUnitsNotConfigured = 266,

        /// <summary>
        /// Cv constant out of range.
        /// </summary>
        CvConstantOutOfRange = 267,

        /// <summary>
        /// Device already connected.
        /// </summary>
        DeviceAlreadyConnected = 268,

        /// <summary>
        /// Device off line.
        /// </summary>
        DeviceOffLine = 269,

        /// <summary>
        /// Error C307 illegal data.
        /// </summary>
        ErrorC307IllegalData = 270,

        /// <summary>
        /// Feature board read error.
        /// </summary>
        FeatureBoardReadError = 271,

        /// <summary>
        /// Fix mode proc var values.
        /// </summary>
        FixModeProcVarValues = 272,

        /// <summary>
        /// Func not active.
        /// </summary>
        FuncNotActive = 273,

        /// <summary>
        /// General error.
        /// </summary>
        GeneralError = 274,

        /// <summary>
        /// Hart7 only value.
        /// </summary>
        Hart7OnlyValue = 275,

        /// <summary>
        /// HART INTERFACE NOT INITIALIZED.
        /// </summary>
        HART_INTERFACE_NOT_INITIALIZED = 276,

        /// <summary>
        /// Hart device is not setup.
        /// </summary>
        HartDeviceIsNotSetup = 277,

        /// <summary>
        /// High alarm too low.
        /// </summary>
        HighAlarmTooLow = 278,

        /// <summary>
        /// Host parse failure.
        /// </summary>
        HostParseFailure = 279,

        /// <summary>
        /// Incorrect damaster.
        /// </summary>
        IncorrectDAMaster = 280,

        /// <summary>
        /// Incorrect loop current.
        /// </summary>
        IncorrectLoopCurrent = 281,

        /// <summary>
        /// Incorrect loop current mode.
        /// </summary>
        IncorrectLoopCurrentMode = 282,

        /// <summary>
        /// Incorrect PV.
        /// </summary>
        IncorrectPV = 283,

        /// <summary>
        /// Input value incorrect.
        /// </summary>
        InputValueIncorrect = 284,

        /// <summary>
        /// Invalid characters.
        /// </summary>
        InvalidCharacters = 285,

        /// <summary>
        /// Invalid device variable selection.
        /// </summary>
        InvalidDeviceVariableSelection = 286,

        /// <summary>
        /// Invalid message.
        /// </summary>
        InvalidMessage = 287,

        /// <summary>
        /// Invalid mode selected.
        /// </summary>
        InvalidModeSelected = 288,

        /// <summary>
        /// Invalid mode selection.
        /// </summary>
        InvalidModeSelection = 289,

        /// <summary>
        /// Invalid mode string.
        /// </summary>
        InvalidModeString = 290,

        /// <summary>
        /// Invalid operation code.
        /// </summary>
        InvalidOperationCode = 291,

        /// <summary>
        /// Invalid parameter.
        /// </summary>
        InvalidParameter = 292,

        /// <summary>
        /// Invalid reply.
        /// </summary>
        InvalidReply = 293,

        /// <summary>
        /// Invalid request code.
        /// </summary>
        InvalidRequestCode = 294,

        /// <summary>
        /// Invalid selection control code.
        /// </summary>
        InvalidSelectionControlCode = 295,

        /// <summary>
        /// Invalid selection device variable.
        /// </summary>
        InvalidSelectionDeviceVariable = 296,

        /// <summary>
        /// Invalid selection of page code.
        /// </summary>
        InvalidSelectionOfPageCode = 297,

        /// <summary>
        /// Invalid selection of transaction.
        /// </summary>
        InvalidSelectionOfTransaction = 298,

        /// <summary>
        /// Invalid selection variable.
        /// </summary>
        InvalidSelectionVariable = 299,

        /// <summary>
        /// Invalid sensor selection.
        /// </summary>
        InvalidSensorSelection = 300,

        /// <summary>
        /// Invalid span.
        /// </summary>
        InvalidSpan = 301,

        /// <summary>
        /// Invalid units selection.
        /// </summary>
        InvalidUnitsSelection = 302,

        /// <summary>
        /// Local adjust not allowed.
        /// </summary>
        LocalAdjustNotAllowed = 303,

        /// <summary>
        /// Local display busy.
        /// </summary>
        LocalDisplayBusy = 304,

        /// <summary>
        /// Loop current not active.
        /// </summary>
        LoopCurrentNotActive = 305,

        /// <summary>
        /// Low alarm too high.
        /// </summary>
        LowAlarmTooHigh = 306,

        /// <summary>
        /// Lower range value too high.
        /// </summary>
        LowerRangeValueTooHigh = 307,

        /// <summary>
        /// Lower range value too low.
        /// </summary>
        LowerRangeValueTooLow = 308,

        /// <summary>
        /// Lower sensor limit too low.
        /// </summary>
        LowerSensorLimitTooLow = 309,

        /// <summary>
        /// Max smaller totalized.
        /// </summary>
        MaxSmallerTotalized = 310,

        /// <summary>
        /// Message overrun.
        /// </summary>
        MessageOverrun = 311,

        /// <summary>
        /// No connection.
        /// </summary>
        NoConnection = 312,

        /// <summary>
        /// No device detected.
        /// </summary>
        NoDeviceDetected = 313,

        /// <summary>
        /// No device found.
        /// </summary>
        NoDeviceFound = 314,

        /// <summary>
        /// No device on multidrop.
        /// </summary>
        NoDeviceOnMultidrop = 315,

        /// <summary>
        /// Non trim calibration error.
        /// </summary>
        NonTrimCalibrationError = 316,

        /// <summary>
        /// Not same units.
        /// </summary>
        NotSameUnits = 317,

        /// <summary>
        /// Nvfailure.
        /// </summary>
        NVFailure = 318,

        /// <summary>
        /// Nvmemory failure.
        /// </summary>
        NVMemoryFailure = 319,

        /// <summary>
        /// Operation not allowed.
        /// </summary>
        OperationNotAllowed = 320,

        /// <summary>
        /// Out of set.
        /// </summary>
        OutOfSet = 321,

        /// <summary>
        /// Param error undefined param.
        /// </summary>
        ParamError_UndefinedParam = 322,

        /// <summary>
        /// Password error.
        /// </summary>
        PasswordError = 323,

        /// <summary>
        /// Port error.
        /// </summary>
        PortError = 324,

        /// <summary>
        /// Port not open.
        /// </summary>
        PortNotOpen = 325,

        /// <summary>
        /// Pvnot ascending.
        /// </summary>
        PVNotAscending = 326,

        /// <summary>
        /// Range value out of limits.
        /// </summary>
        RangeValueOutOfLimits = 327,

        /// <summary>
        /// Range value too high.
        /// </summary>
        RangeValueTooHigh = 328,

        /// <summary>
        /// Range value too low.
        /// </summary>
        RangeValueTooLow = 329,

        /// <summary>
        /// Read only variable.
        /// </summary>
        ReadOnlyVariable = 330,

        /// <summary>
        /// Self calibration error.
        /// </summary>
        SelfCalibrationError = 331,

        /// <summary>
        /// Send flow config error.
        /// </summary>
        SendFlowConfigError = 332,

        /// <summary>
        /// Sensor limit not set.
        /// </summary>
        SensorLimitNotSet = 333,

        /// <summary>
        /// Sensor malfunction.
        /// </summary>
        SensorMalfunction = 334,

        /// <summary>
        /// Span has smaller than lower limit.
        /// </summary>
        SpanHasSmallerThanLowerLimit = 335,

        /// <summary>
        /// Span not set.
        /// </summary>
        SpanNotSet = 336,

        /// <summary>
        /// Specified device is not connected.
        /// </summary>
        SpecifiedDeviceIsNotConnected = 337,

        /// <summary>
        /// Trim calibration error.
        /// </summary>
        TrimCalibrationError = 338,

        /// <summary>
        /// Trim point read error.
        /// </summary>
        TrimPointReadError = 339,

        /// <summary>
        /// Tvnot enable.
        /// </summary>
        TVNotEnable = 340,

        /// <summary>
        /// Unexpected response.
        /// </summary>
        UnexpectedResponse = 341,

        /// <summary>
        /// Unexpected value.
        /// </summary>
        UnexpectedValue = 342,

        /// <summary>
        /// Unknown error.
        /// </summary>
        UnknownError = 343,

        /// <summary>
        /// Unknown exception.
        /// </summary>
        UnknownException = 344,

        /// <summary>
        /// Unrecoverable error: the code always adds it to <see cref="NoConnection"/>, which the pair reads as.
        /// </summary>
        UnrecoverableError = NoConnection,

        /// <summary>
        /// Update deranged configuration.
        /// </summary>
        UpdateDerangedConfiguration = 346,

        /// <summary>
        /// Upper limit set smaller than lower limit.
        /// </summary>
        UpperLimitSetSmallerThanLowerLimit = 347,

        /// <summary>
        /// Upper sensor limit too high.
        /// </summary>
        UpperSensorLimitTooHigh = 348,

        /// <summary>
        /// Value greater totalize value.
        /// </summary>
        ValueGreaterTotalizeValue = 349,

        /// <summary>
        /// Value not set.
        /// </summary>
        ValueNotSet = 350,

        /// <summary>
        /// Value too high.
        /// </summary>
        ValueTooHigh = 351,

        /// <summary>
        /// Value too low.
        /// </summary>
        ValueTooLow = 352,

        /// <summary>
        /// Command not allowed in ptmode.
        /// </summary>
        CommandNotAllowedInPTMode = 353,

        /// <summary>
        /// Device specific command not allowed.
        /// </summary>
        DeviceSpecificCommandNotAllowed = 354,

        /// <summary>
        /// Exceed lower or upper range limit.
        /// </summary>
        ExceedLowerOrUpperRangeLimit = 355,

        /// <summary>
        /// Failure by1st attemp.
        /// </summary>
        FailureBy1stAttemp = 356,

        /// <summary>
        /// In reset state.
        /// </summary>
        InResetState = 357,

        /// <summary>
        /// In totalizing state.
        /// </summary>
        InTotalizingState = 358,

        /// <summary>
        /// Inhibited due not selected in prog.
        /// </summary>
        InhibitedDueNotSelectedInProg = 359,

        /// <summary>
        /// Invalid dpcal type diff or gage meas only.
        /// </summary>
        InvalidDPCalTypeDiffOrGageMeasOnly = 360,

        /// <summary>
        /// Invalid press mode selection.
        /// </summary>
        InvalidPressModeSelection = 361,

        /// <summary>
        /// Invalid units.
        /// </summary>
        InvalidUnits = 362,

        /// <summary>
        /// Lower alarm less than equal to lower sat.
        /// </summary>
        LowerAlarmLessThanEqualToLowerSat = 363,

        /// <summary>
        /// Max constant exceeded.
        /// </summary>
        MaxConstantExceeded = 364,

        /// <summary>
        /// Not impl on this device.
        /// </summary>
        NotImplOnThisDevice = 365,

        /// <summary>
        /// Out of change order.
        /// </summary>
        OutOfChangeOrder = 366,

        /// <summary>
        /// Proc sensorm ax limit greather than max.
        /// </summary>
        ProcSensormAxLimitGreatherThanMax = 367,

        /// <summary>
        /// Proc sensorm ax limit lower than proc sensor min.
        /// </summary>
        ProcSensormAxLimitLowerThanProcSensorMin = 368,

        /// <summary>
        /// Satur value less than equal to min.
        /// </summary>
        SaturValueLessThanEqualToMin = 369,

        /// <summary>
        /// See manual.
        /// </summary>
        SeeManual = 370,

        /// <summary>
        /// Spare.
        /// </summary>
        Spare = 371,

        /// <summary>
        /// Tot in reset state.
        /// </summary>
        TotInResetState = 372,

        /// <summary>
        /// Upper alarm higher equal to upper satur.
        /// </summary>
        UpperAlarmHigherEqualToUpperSatur = 373,

        /// <summary>
        /// Value used for minim field is outof lim.
        /// </summary>
        ValueUsedForMinimFieldIsOutofLim = 374,

        /// <summary>
        /// Wtotalizing state.
        /// </summary>
        WTotalizingState = 375,

        /// <summary>
        /// Same value as <see cref="Success"/>.
        /// </summary>
        NoError = Success,

        /// <summary>
        /// Same value as <see cref="Success"/>.
        /// </summary>
        Ok = Success,

        /// <summary>
        /// Same value as <see cref="Success"/>.
        /// </summary>
        NoWarning = Success,

        /// <summary>
        /// Same value as <see cref="AccessRestricted"/>.
        /// </summary>
        AcessRestricted = AccessRestricted,

        /// <summary>
        /// Same value as <see cref="InWriteProtectMode"/>.
        /// </summary>
        DeviceInWritePrtectMode = InWriteProtectMode,

        /// <summary>
        /// Same value as <see cref="InWriteProtectMode"/>.
        /// </summary>
        WriteProtect = InWriteProtectMode,

        /// <summary>
        /// Same value as <see cref="DeviceBusy"/>.
        /// </summary>
        Busy = DeviceBusy,

        /// <summary>
        /// Same value as <see cref="DeviceBusy"/>.
        /// </summary>
        DEVICE_BUSY = DeviceBusy,

        /// <summary>
        /// Same value as <see cref="DeviceBusy"/>.
        /// </summary>
        DeviceBusyMessage = DeviceBusy,

        /// <summary>
        /// Same value as <see cref="DeviceBusy"/>.
        /// </summary>
        RespCodeBusy = DeviceBusy,

        /// <summary>
        /// Same value as <see cref="PassedParameterTooSmall"/>.
        /// </summary>
        ParameterTooSmall = PassedParameterTooSmall,

        /// <summary>
        /// Same value as <see cref="TooFewDataBytesReceived"/>.
        /// </summary>
        ErrorC308TooFewData = TooFewDataBytesReceived
    }
}
