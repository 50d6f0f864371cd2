namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// Return codes of the HART driver functions (hart_open, hart_configure, hart_subscribe,
    /// hart_write, hart_read, hart_close), which HartDriver casts straight from their int results.
    /// HdrvSuccess must be 0, the same as MessageReturnCodes.HmsgSuccess, because HartDriver
    /// compares a message status with it. The codes from PortNotOpen on are the port and reply
    /// errors that ErrorConverter maps.
    /// </summary>
    public enum DeviceDriverApiReturnCodes
    {
        HdrvSuccess = 0,
        HdrvFailure = 1,
        /// <summary>
        /// hart_read has no message queued.
        /// </summary>
        HdrvEmpty = 2,
        /// <summary>
        /// hart_write found the write queue full.
        /// </summary>
        HdrvFull = 3,
        HdrvInvalidHandle = 4,
        HdrvAlreadyOpen = 5,
        PortNotOpen = 6,
        WriteQueueFull = 7,
        PackQueueFull = 8,
        InvalidPortHandle = 9,
        RecordIsNull = 10,
        CommError = 11,
        HartResponseError = 12
    }
}
