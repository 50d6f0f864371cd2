namespace Velledex.EA.Entities
{
    using System;
    /// <summary>
    /// Represents a device IO event
    /// </summary>
    public class DeviceIOEventArgs : EventArgs
    {
        /// <summary>
        /// Represents the result of the operation
        /// </summary>
        public bool Result;
    }
}
