/*
 * Creates a command by number through reflection. For example, 105 loads
 * Velledex.EA.HartProtocol.Hart6.Command105 from the HartProtocol assembly and unwraps it.
 */
using System;
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6 {
    public class CommandFactory : ICommandFactory {
        public BaseProtocolCommand CreateCommand(Int32 commandNumber) {
            return (BaseProtocolCommand)(Activator.CreateInstance("HartProtocol", "Velledex.EA.HartProtocol.Hart6.Command" + commandNumber).Unwrap());
        }
    }
}
