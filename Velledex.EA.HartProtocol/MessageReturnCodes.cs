namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// Status the HART driver puts in NativeMethods.HartMessage.status of a message that hart_read
    /// returns: the device answered, the device did not answer, or the line failed.
    /// </summary>
    internal enum MessageReturnCodes
    {
        HmsgSuccess = 0,
        HmsgNoResponse = 1,
        HmsgCommError = 2
    }
}
