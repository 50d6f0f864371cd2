using System;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Device-specific status bits of command 48 (additional transmitter status).
    /// </summary>
    [Flags]
    public enum DetailedStatus : int
    {
        /// <summary>
        /// Non volative memory error.
        /// </summary>
        NonVolativeMemoryError = 0x00000001,

        /// <summary>
        /// Non volative memory warning.
        /// </summary>
        NonVolativeMemoryWarning = 0x00000002,

        /// <summary>
        /// Feature board identification error.
        /// </summary>
        FeatureBoardIdentificationError = 0x00000004,

        /// <summary>
        /// Feature board communication fault.
        /// </summary>
        FeatureBoardCommunicationFault = 0x00000008,

        /// <summary>
        /// Module comunication fault.
        /// </summary>
        ModuleComunicationFault = 0x00000010,

        /// <summary>
        /// Process temperature sensor fault.
        /// </summary>
        ProcessTemperatureSensorFault = 0x00000020,

        /// <summary>
        /// Sensor missing.
        /// </summary>
        SensorMissing = 0x00000040,

        /// <summary>
        /// Static pressure sensor missing.
        /// </summary>
        StaticPressureSensorMissing = 0x00000080,

        /// <summary>
        /// Lcd update error.
        /// </summary>
        LcdUpdateError = 0x00000100,

        /// <summary>
        /// Flow config download failure.
        /// </summary>
        FlowConfigDownloadFailure = 0x00000200,

        /// <summary>
        /// Energy rate pvnot valid.
        /// </summary>
        EnergyRatePVNotValid = 0x00000400,

        /// <summary>
        /// Module temperature outof limits.
        /// </summary>
        ModuleTemperatureOutofLimits = 0x00000800,

        /// <summary>
        /// Differential pressure outof limits.
        /// </summary>
        DifferentialPressureOutofLimits = 0x00001000,

        /// <summary>
        /// Static pressure outof limits.
        /// </summary>
        StaticPressureOutofLimits = 0x00002000,

        /// <summary>
        /// Process temperature outof limits.
        /// </summary>
        ProcessTemperatureOutofLimits = 0x00004000,

        /// <summary>
        /// Flow rate outof limits.
        /// </summary>
        FlowRateOutofLimits = 0x00008000,

        /// <summary>
        /// Energy rate outof limits.
        /// </summary>
        EnergyRateOutofLimits = 0x00010000,

        /// <summary>
        /// Reverse flow detected.
        /// </summary>
        ReverseFlowDetected = 0x00020000,

        /// <summary>
        /// Updating flow config.
        /// </summary>
        UpdatingFlowConfig = 0x00040000,

        /// <summary>
        /// Sensor module incompatibility.
        /// </summary>
        SensorModuleIncompatibility = 0x00080000
    }
}
