using System;
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    /// <summary>
    /// Builds Command132 instance for different remote seal configurations
    /// </summary>
    public class Command132Builder
    {
        /// <summary>
        /// The builder owns a single instance, so Build returns the same object on every call and
        /// later setter calls change it in place.
        /// </summary>
        private readonly Command132 command = new Command132();
        private byte? isolatorMaterial;
        private byte? remoteSeals;

        /// <summary>
        /// Constructs the builder for remote-seal-related part of Command #132
        /// </summary>
        /// <param name="drainVentMaterialCode">"NOT USED" (preconfigured value) OR Drain / Vent Material code</param>
        /// <param name="remoteSealTypeCode">"No Remote Seals" OR Remote Seal Type code</param>
        /// <param name="remoteSealFillFluidCode">"NO REMOTE SEALS" OR Remote Seal Fill Fluid Type code</param>
        public Command132Builder(byte drainVentMaterialCode, byte remoteSealTypeCode, byte remoteSealFillFluidCode)
        {
            command.DrainVentMaterialCode = drainVentMaterialCode;
            command.RemoteSealTypeCode = remoteSealTypeCode;
            command.RemoteSealFillFluidCode = remoteSealFillFluidCode;
        }

        /// <summary>
        /// Sets Remote Seal Type is requested
        /// </summary>
        /// <param name="remoteSealIsolatorMaterialCode"> Remote Seal Isolator Diaphragm Material, see Command132Constants</param> 
        public Command132Builder RemoteSealIsolatorMaterial(byte remoteSealIsolatorMaterialCode)
        {
            // The value is held as nullable so that Build can detect when it was never supplied.
            this.isolatorMaterial = remoteSealIsolatorMaterialCode;
            return this;
        }

        /// <summary>
        /// Sets Number of Remote Seals
        /// </summary>
        /// <param name="numberOfRemoteSealsCode">Number of Remote Seals, see Command132Constants</param>
        public Command132Builder NumberOfRemoteSealsCode(byte numberOfRemoteSealsCode)
        {
            this.remoteSeals = numberOfRemoteSealsCode;
            return this;
        }
        
        /// <summary>
        /// Builds the Command132 instance
        /// </summary>
        /// <returns>Command132 instance</returns>
        public Command132 Build()
        {
            // Optional values that were never set leave the command's default codes in place.
            if (isolatorMaterial.HasValue)
            {
                command.RemoteSealIsolatorMaterialCode = isolatorMaterial.Value;
            }
            if (remoteSeals.HasValue)
            {
                command.NumberOfRemoteSealsCode = remoteSeals.Value;
            }
            return command;
        }
    }
}
