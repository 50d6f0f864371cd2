namespace Velledex.EA.Entities
{
    /// <summary>
    /// State of the connection to the device, and the way to connect (modem or OPC server).
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>
        /// Not connected.
        /// </summary>
        NotConnected = 0,

        /// <summary>
        /// Connected.
        /// </summary>
        Connected = 1,

        /// <summary>
        /// Connect through a HART modem.
        /// </summary>
        HartModem = 2,

        /// <summary>
        /// Connect through the OPC server of the host.
        /// </summary>
        OpcServer = 3,

        /// <summary>
        /// Connect to the device at a given polling address.
        /// </summary>
        PollingAddress = 4,

        /// <summary>
        /// Same value as <see cref="NotConnected"/>.
        /// </summary>
        IsNotConnected = NotConnected,

        /// <summary>
        /// Same value as <see cref="NotConnected"/>.
        /// </summary>
        Disconnected = NotConnected,

        /// <summary>
        /// Same value as <see cref="NotConnected"/>.
        /// </summary>
        Offline = NotConnected,

        /// <summary>
        /// Same value as <see cref="NotConnected"/>.
        /// </summary>
        OFFLINE = NotConnected,

        /// <summary>
        /// Same value as <see cref="NotConnected"/>.
        /// </summary>
        eOffline = NotConnected,

        /// <summary>
        /// Same value as <see cref="Connected"/>.
        /// </summary>
        CONNECTED = Connected,

        /// <summary>
        /// Same value as <see cref="Connected"/>.
        /// </summary>
        Online = Connected
    }
}
