/*
 * A fluent builder over a single Command187 created with the builder, so every Build call returns
 * that same instance. The variable code goes into the request at once, while unit, scale and
 * string are held until Build writes them. Build throws InvalidOperationException from .Value if
 * ReferenceUnit or ScalingFactor was never called.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    public class Command187Builder
    {
        private readonly Command187 command = new Command187();
        private byte? baseUnit;
        private float? scalingFactor;
        private string customUnitName;

        public Command187Builder DeviceVariable(byte deviceVariableCode)
        {
            command.DeviceVariable = deviceVariableCode;
            return this;
        }

        public Command187Builder ReferenceUnit(byte referenceUnit)
        {
            baseUnit = referenceUnit;
            return this;
        }

        public Command187Builder ScalingFactor(float scaleFactor)
        {
            scalingFactor = scaleFactor;
            return this;
        }

        public Command187Builder UnitString(string unitName)
        {
            customUnitName = unitName;
            return this;
        }

        public Command187 Build()
        {
            command.ReferenceUnit = baseUnit.Value;
            command.ScalingFactor = scalingFactor.Value;
            command.UnitString = customUnitName;
            return command;
        }
    }
}
