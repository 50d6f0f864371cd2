using System.Collections.Generic;
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol
{
    /// <summary>
    /// One HART command: the request frame it sends, the response frame HartModem copies in, and
    /// the protocol errors and warnings CheckErrors finds in that response.
    /// </summary>
    public abstract class BaseProtocolCommand
    {
        private IList<byte> response;
        private readonly List<ProtocolError> errors = new List<ProtocolError>();

        /// <summary>
        /// The request without preambles and checksum, as HartHelper.CreateRequest builds it.
        /// </summary>
        public IList<byte> Request { get; protected set; }

        /// <summary>
        /// The response without preambles. Reading past its end throws a CommunicationException
        /// naming this command, so it is made once the request holds the command number.
        /// </summary>
        public IList<byte> Response
        {
            get { return this.response ?? (this.response = new Common.Response(HartHelper.GetCommandNumber(this))); }
        }

        public ICollection<ProtocolError> Errors
        {
            get { return this.errors; }
        }

        /// <summary>
        /// Adds the errors and warnings of the response code to Errors.
        /// </summary>
        public abstract void CheckErrors();
    }
}
