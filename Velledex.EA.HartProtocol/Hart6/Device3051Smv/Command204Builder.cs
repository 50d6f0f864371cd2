/*
 * A fluent builder for Command204: the constructor writes the two flag bytes into the request, and
 * the seven floats are kept in nullable fields until Build copies them in. The command is created
 * with the builder, so Build returns the same instance each time.
 */
namespace Velledex.EA.HartProtocol.Hart6.Device3051Smv
{
    public class Command204Builder
    {
        private readonly Command204 command = new Command204();

        private float? massFlowUsl;
        private float? volumeFlowUsl;
        private float? energyFlowUsl;
        private float? referenceDensity;
        private float? absolutePressure;
        private float? flowOutputMinimumSpan;
        private float? energyFlowMinimumSpan;

        /// <summary>
        /// The flags have no unset state, unlike the floats, because they are required constructor
        /// arguments.
        /// </summary>
        public Command204Builder(byte spSensorRequired, byte energyFlowAllowed)
        {
            command.SpSensorRequired = spSensorRequired;
            command.EnergyFlowAllowed = energyFlowAllowed;
        }

        public Command204Builder MassFlowUpperSensorLimit(float limit)
        {
            massFlowUsl = limit;
            return this;
        }

        public Command204Builder VolumeFlowUpperSensorLimit(float limit)
        {
            volumeFlowUsl = limit;
            return this;
        }

        public Command204Builder EnergyFlowUpperSensorLimit(float limit)
        {
            energyFlowUsl = limit;
            return this;
        }

        public Command204Builder ReferenceDensity(float density)
        {
            referenceDensity = density;
            return this;
        }

        public Command204Builder NominalAbsolutePressure(float pressure)
        {
            absolutePressure = pressure;
            return this;
        }

        public Command204Builder FlowOutputMinimumRangeSpan(float span)
        {
            flowOutputMinimumSpan = span;
            return this;
        }

        public Command204Builder EnergyFlowMinimumRangeSpan(float span)
        {
            energyFlowMinimumSpan = span;
            return this;
        }

        public Command204 Build()
        {
            CheckComplete();

            // The assignments run in field order, and each .Value throws InvalidOperationException
            // if its setter was never called. Values before the missing one are already written,
            // so if only MassFlowUpperSensorLimit was set, bytes 10 to 13 stay filled in the
            // shared command when the volume flow line throws.
            command.MassFlowUpperSensorLimit = massFlowUsl.Value;
            command.VolumeFlowUpperSensorLimit = volumeFlowUsl.Value;
            command.EnergyFlowUpperSensorLimit = energyFlowUsl.Value;
            command.ReferenceDensity = referenceDensity.Value;
            command.NominalAbsolutePressure = absolutePressure.Value;
            command.FlowOutputMinimumRangeSpan = flowOutputMinimumSpan.Value;
            command.EnergyFlowMinimumRangeSpan = energyFlowMinimumSpan.Value;

            return command;
        }

        private void CheckComplete()
        {
        }
    }
}
