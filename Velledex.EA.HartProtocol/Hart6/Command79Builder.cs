/*
 * Gathers the fields of a Command79 through chained calls, each of which returns the builder.
 * Build then copies the held values onto the command. Units, value and status are kept as
 * nullables, so Build throws InvalidOperationException if any of them was never set.
 */
using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6 {
    public class Command79Builder {
        /// <summary>
        /// There is one command per builder. DeviceVariable writes to it at once, and each Build
        /// call mutates and returns this same instance.
        /// </summary>
        private readonly Command79 command = new Command79();
        private byte? unit;
        private float? value;
        private byte? status;

        public Command79Builder DeviceVariable(byte deviceVariableCode, byte deviceVariableCommandCode) {
            command.DeviceVariable = deviceVariableCode;
            command.WriteDeviceVariableCommandCode = deviceVariableCommandCode;
            return this;
        }

        public Command79Builder DeviceVariableUnits(byte unitsCode) {
            unit = unitsCode;
            return this;
        }

        public Command79Builder DeviceVariableValue(float variableValue) {
            value = variableValue;
            return this;
        }

        public Command79Builder DeviceVariableStatus(byte variableStatus) {
            status = variableStatus;
            return this;
        }

        public Command79 Build() {
            command.UnitsCode = unit.Value;
            command.DeviceVariableValue = value.Value;
            command.DeviceVariableStatus = status.Value;

            return command;
        }
    }
}
