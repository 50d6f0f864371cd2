namespace Velledex.EA.Entities
{
    /// <summary>
    /// Warning carried by CommunicationException. Values below 256 are the device's response codes (an
    /// unlisted warning code is cast straight to this type); the others start at 256.
    /// </summary>
    public enum CommunicationWarning : int
    {
        /// <summary>
        /// No warning.
        /// </summary>
        None = 0,

        /// <summary>
        /// Response code 8: set to the nearest possible value.
        /// </summary>
        NearestPossibleValue = 8,

        /// <summary>
        /// Response code 30 with no more precise meaning.
        /// </summary>
        NotInUse = 30,

        /// <summary>
        /// Response code 31: burst mode toggled.
        /// </summary>
        BurstModeToggle = 31,

        /// <summary>
        /// Response code 112: the change takes effect after a power cycle.
        /// </summary>
        PowerCycle = 112,

        /// <summary>
        /// Response code 113: the device is protected.
        /// </summary>
        DeviceProtected = 113,

        /// <summary>
        /// Response code 8 for the loop current mode.
        /// </summary>
        LoopCurrentMode = 256,

        /// <summary>
        /// Response code 30: the fixed value is outside the operating limits.
        /// </summary>
        OutsideOperationLimits = 257,

        /// <summary>
        /// Response code 30: the maximum value is within the range limits.
        /// </summary>
        MaxValueIsWithinRange = 258,

        /// <summary>
        /// Response code 30: the sensor limits are within the range limits.
        /// </summary>
        SensorLimitsAreWithinRange = 259,

        /// <summary>
        /// The response code's bit 8: the configuration changed.
        /// </summary>
        ConfigurationChanged = 260,

        /// <summary>
        /// The device made automatic adjustments.
        /// </summary>
        AutomaticAdjustmentsDone = 261,

        /// <summary>
        /// The string was truncated on the right.
        /// </summary>
        RightTruncationMade = 262,

        /// <summary>
        /// The string was truncated on the left.
        /// </summary>
        LeftTruncationMade = 263,

        /// <summary>
        /// The custom unit label was stored in lower case.
        /// </summary>
        CustomUnitByteLowerCase = 264,

        /// <summary>
        /// A warning the program passes over.
        /// </summary>
        Ignore = 265,

        /// <summary>
        /// Cmd data duplicate wrn generic.
        /// </summary>
        CmdDataDuplicateWrnGeneric = 266,

        /// <summary>
        /// Cmd data invalid wrn generic.
        /// </summary>
        CmdDataInvalidWrnGeneric = 267,

        /// <summary>
        /// Out of range wrn generic.
        /// </summary>
        OutOfRangeWrnGeneric = 268,

        /// <summary>
        /// Out of range wrn taken lo lim.
        /// </summary>
        OutOfRangeWrnTakenLoLim = 269,

        /// <summary>
        /// Out of range wrn tvc equals proc sensor.
        /// </summary>
        OutOfRangeWrnTvcEqualsProcSensor = 270,

        /// <summary>
        /// Same value as <see cref="None"/>.
        /// </summary>
        NoWarning = None,

        /// <summary>
        /// Same value as <see cref="None"/>.
        /// </summary>
        NoErrors = None,

        /// <summary>
        /// Same value as <see cref="SensorLimitsAreWithinRange"/>.
        /// </summary>
        SensorLimitsWithinRangeLimits = SensorLimitsAreWithinRange
    }
}
