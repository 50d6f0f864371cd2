/*
 * Static helpers that each perform a single HART block read or write and turn a protocol
 * WarningCode into a CommunicationException added to the caller's errors collection. Exceptions
 * thrown by the protocol are not caught here and reach the callers' retry loops.
 */
using System.Collections.Generic;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;

namespace Velledex.EA.Communication.Downloaders
{
    internal class HartDownloadHelper
    {
        public static FlowRuntimeBlock ReadRuntimeFlowConfigurationBlock(short blockId, IHart3051Smv protocol, ICollection<CommunicationException> errors)
        {
            var result = new FlowRuntimeBlock(protocol.ReadRuntimeFlowConfigurationData(blockId));
            // A warning does not fail the read: the block is still returned and only the warning
            // is recorded.
            if (protocol.WarningCode != CommunicationWarning.None)
            {
                errors.Add(new CommunicationException(protocol.WarningCode, protocol.LastCommand));
            }
            return result;
        }

        public static DeviceReturnCodes WriteRuntimeFlowConfigurationBlock(FlowRuntimeBlock block, IHart3051Smv protocol, ICollection<CommunicationException> errors)
        {
            protocol.WriteRuntimeFlowConfigurationData(block.BlockId, block.Data);

            if (protocol.WarningCode != CommunicationWarning.None)
            {
                errors.Add(new CommunicationException(protocol.WarningCode, protocol.LastCommand));
                // For a write, the warning is also recorded and reported as Warning, which callers
                // OR into their result.
                return DeviceReturnCodes.Warning;
            }
            return DeviceReturnCodes.NoErrors;
        }

        internal static bool CheckExit(IHart3051Smv protocol)
        {
            // A null protocol counts as cancelled, so callers stop instead of using it.
            if (protocol == null || protocol.Cancel)
                return true;
            return false;
        }
    }
}
