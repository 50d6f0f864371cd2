/*
 * An immutable value for one decoded error, holding an identifier string, the raw response code it
 * came from, and a warning flag that defaults to false.
 */
namespace Velledex.EA.HartProtocol.Common
{
    public struct ProtocolError
    {
        internal ProtocolError(string errorId, int errorResponceCode, bool warning = false)
        {
            this.Id = errorId;
            this.ErrorCode = errorResponceCode;
            IsWarning = warning;
        }

        public string Id { get; }

        public int ErrorCode { get; }

        public bool IsWarning { get; }
    }
}
