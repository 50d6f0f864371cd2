/*
 * Holds fixed information about a sensor variable: its serial number, upper and lower limits,
 * minimum span, units and optionally a damping value. All values are set once by a constructor and
 * then exposed only through read-only properties. The two internal constructors differ only in
 * whether damping is supplied, and the public one produces an all-default instance.
 */
using System;
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    public class VariableInformation
    {
        private readonly float dampingValue;
        private readonly double lowerLimit;
        private readonly double minimumSpan;
        private readonly UnitsCode units;
        private readonly double upperLimit;
        private readonly int sensorSerialNumber;

        /// <summary>
        /// Damping is not passed here, so DampingValue reads 0 for instances built this way.
        /// </summary>
        internal VariableInformation(int serialNumber, double upperSensorLimit, double lowerSensorLimit,
                                     double minimumSpanValue, UnitsCode unit)
        {
            this.sensorSerialNumber = serialNumber;
            this.units = unit;
            this.upperLimit = upperSensorLimit;
            this.lowerLimit = lowerSensorLimit;
            this.minimumSpan = minimumSpanValue;
        }

        internal VariableInformation(float damping, int serialNumber, double upperSensorLimit, double lowerSensorLimit,
                                     double minimumSpanValue, UnitsCode unit)
        {
            this.dampingValue = damping;
            this.sensorSerialNumber = serialNumber;
            this.units = unit;
            this.upperLimit = upperSensorLimit;
            this.lowerLimit = lowerSensorLimit;
            this.minimumSpan = minimumSpanValue;
        }

        /// <summary>
        /// The serial number, limits, span and damping all stay 0, and units take the enum default.
        /// </summary>
        public VariableInformation()
        {
            this.units = default(UnitsCode);
        }

        public UnitsCode VariableUnits
        {
            get { return this.units; }
        }

        /// <summary>
        /// Limits are returned exactly as passed; no constructor checks them against each other or
        /// against the minimum span.
        /// </summary>
        public Double UpperSensorLimit
        {
            get { return this.upperLimit; }
        }

        public Double LowerSensorLimit
        {
            get { return this.lowerLimit; }
        }

        public float DampingValue
        {
            get { return this.dampingValue; }
        }

        public Double MinimumSpan
        {
            get { return this.minimumSpan; }
        }

        public Int32 SerialNumber
        {
            get { return this.sensorSerialNumber; }
        }
    }
}
