using System;

namespace Velledex.EA.HartProtocol.Hart6
{
    /// <summary>
    /// Creates a command object from its HART command number.
    /// </summary>
    public interface ICommandFactory
    {
        BaseProtocolCommand CreateCommand(Int32 commandNumber);
    }
}
