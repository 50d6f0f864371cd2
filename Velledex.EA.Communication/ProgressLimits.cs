using System;
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    /// <summary>
    /// Progress percentages reached by the steps of the common configuration upload. It starts
    /// after the flow configuration (56) and the damping values write 60 and 62 in between, so the
    /// steps go up by two from there and stay below 100.
    /// </summary>
    internal enum ProgressLimits
    {
        Device3051CCommonStarted = 58,
        Device3051CDampValuesPassed = 64,
        Device3051CMessagePassed = 66,
        Device3051CTSNPassed = 68,
        Device3051CLongTagPassed = 70,
        Device3051CModel1Passed = 72,
        Device3051CModel2Passed = 74,
        Device3051CModel3Passed = 76,
        Device3051CModelAndMatrixPassed = 78,
        Device3051CFSNPassed = 80,
        Device3051CAlarmPassed = 82,
        Device3051CFlowOutputPassed = 84,
        Device3051CLowCutoffPassed = 86,
        Device3051CDPLowTrimPassed = 88,
        Device3051CDiffressureUnitsPassed = 90,
        Device3051CTotalizerControlPassed = 92,
        Device3051CTotalizerSettingsPassed = 94
    }

    /// <summary>
    /// Options of the transmitter read from the status of its static data (StatusOptions).
    /// </summary>
    [Flags]
    internal enum DeviceSupportedOptions : int
    {
        /// <summary>
        /// The process temperature sensor (RTD) is installed.
        /// </summary>
        RTD = StatusOptions.TemperatureSensor
    }
}
