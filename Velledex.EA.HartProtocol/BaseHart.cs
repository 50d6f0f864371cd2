using System.Collections.Concurrent;
using System.Net.Sockets;
using System.IO.Ports;

namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// Base for HART device communication; it holds only a cancel flag that any thread may set to
    /// stop an exchange with a device.
    /// </summary>
    public class BaseHart
    {
        /// <summary>
        /// Set this variable to true to cancel the communication sent to the device
        /// </summary>
		private volatile bool cancel;
        // This variable is used to break off communication if that is required.
        public bool Cancel
        {
            // The field is volatile, so a worker thread reads a value set by another thread
            // without caching it.
            get { return cancel; }
            set { cancel = value; }
        }
        public BaseHart()
        {
        }
    }
}
