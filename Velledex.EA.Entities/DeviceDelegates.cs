namespace Velledex.EA.Entities
{
    /// <summary>
    /// Called with the device status when it changes.
    /// </summary>
    public delegate void OnDeviceStatusChanged(StatusCodes status, AdditionalStatus additionalStatus);

    /// <summary>
    /// Called with the polled device variables, their values and statuses.
    /// </summary>
    public delegate void OnVariableStatusUpdates(DeviceVariableCode[] variables, float[] values, DeviceVariableStatus[] status);

    /// <summary>
    /// Called with the flow intermediate values and the configuration change counter read with them.
    /// </summary>
    public delegate void OnIntermediateValuesUpdate(int changeCounter, IntermediateValues values);

    /// <summary>
    /// Called with the analog output values.
    /// </summary>
    public delegate void OnAnalogOutputUpdate(float[] values);
}
