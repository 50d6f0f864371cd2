using Velledex.EA.HartProtocol.Common;

namespace Velledex.EA.HartProtocol.Hart6 {
    /// <summary>
    /// Writes Trim Point Value and Units for a device variable.
    /// Data byte 0 is Device Variable Code.
    /// Data byte 1 is Device Variable Trim Point Code
    /// Data Byte 2 is Device Variable Units Code
    /// Data Bytes 3-6 are Device Variable Trim Point Value
    /// </summary>
    public class Command82Builder {
        /// <summary>
        /// One command instance is reused, so every Build call returns and changes the same object.
        /// </summary>
        private readonly Command82 command = new Command82();
        private byte? unit;
        private float? value;

        public Command82Builder DeviceVariableCode(byte variableForTriming,
                                                   byte variableTrimPointCode) {
            command.DeviceVariableCode = variableForTriming;
            command.DeviceVariableTrimPoint = variableTrimPointCode;
            return this;
        }

        public Command82Builder DeviceVariableUnits(byte variableUnitsCode) {
            unit = variableUnitsCode;
            return this;
        }

        public Command82Builder DeviceVariableTrimPointValue(float variableTrimPointValue) {
            value = variableTrimPointValue;
            return this;
        }

        /// <summary>
        /// Units and trim point value must both be set first; a missing one makes .Value throw
        /// InvalidOperationException. The variable and trim point codes are not checked and keep
        /// their defaults if DeviceVariableCode was never called.
        /// </summary>
        public Command82 Build() {
            command.DeviceVariableUnitsCode = unit.Value;
            command.DeviceVariableTrimPointValue = value.Value;

            return command;
        }
    }
}
