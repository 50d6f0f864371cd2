/*
 * Base for downloaders that talk to the device through IHart3051Smv, holding the protocol and the
 * shared error collection that the constructor sets. WriteRuntimeFlowConfigurationBlock repeats a
 * block write while ProcessUploadException asks for a retry, and otherwise reports Error.
 * Communication errors and NoDeviceOnMultidrop go to OnWriteError; NoDeviceOnMultidrop is then
 * rethrown out of the write loop, and any other failure is stored in Errors without a retry.
 */
using System.Collections.Generic;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;

namespace Velledex.EA.Communication.Downloaders
{
    internal abstract class HartDeviceDownloader : BaseDeviceDownloader
    {
        #region Properties
        protected IHart3051Smv Protocol { get; private set; }
        #endregion

        protected HartDeviceDownloader(IHart3051Smv hartProtocol, ICollection<CommunicationException> errorStorage)
        {
            this.Protocol = hartProtocol;
            this.Errors = errorStorage;
        }

        protected DeviceReturnCodes WriteRuntimeFlowConfigurationBlock(FlowRuntimeBlock block)
        {
            DeviceReturnCodes returnCode;
            do
            {
                try
                {
                    returnCode = HartDownloadHelper.WriteRuntimeFlowConfigurationBlock(block, Protocol, Errors);
                    break;
                }
                catch (CommunicationException ex)
                {
                    // A rethrown NoDeviceOnMultidrop passes straight through this catch to the
                    // caller.
                    if (ProcessUploadException(ex))
                        continue;
                    returnCode = DeviceReturnCodes.Error;
                    break;
                }
            } while (true);
            return returnCode;
        }

        protected bool ProcessUploadException(CommunicationException exception)
        {
            if (exception.IsCommunicationError || exception.ErrorCode == CommunicationError.NoDeviceOnMultidrop)
            {
                // OnWriteError runs for NoDeviceOnMultidrop too, before the rethrow, but its
                // answer is ignored in that case.
                bool restartUploadNeeded = OnWriteError(exception);
                if (exception.ErrorCode == CommunicationError.NoDeviceOnMultidrop)
                    throw exception;
                return restartUploadNeeded;
            }
            
            Errors.Add(exception);
            return false;
        }
    }
}
