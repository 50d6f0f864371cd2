namespace Velledex.EA.Entities
{
    /// <summary>
    /// The flow calculation's intermediate values as the transmitter reports them (command 179).
    /// </summary>
    public class IntermediateValues
    {
        /// <summary>
        /// Keeps the seven values in the order the device sends them.
        /// </summary>
        public IntermediateValues(float gasExpansionFactor, float reynoldsNumber, float thermalExpansionEffects,
            float density, float dischargeCoefficient, float viscosity, float enthalpy)
        {
            GetExpansionFactor = gasExpansionFactor;
            ReynoldsNumber = reynoldsNumber;
            ThermalExpansionEffects = thermalExpansionEffects;
            Density = density;
            DischargeCoefficient = dischargeCoefficient;
            Viscosity = viscosity;
            Enthalpy = enthalpy;
        }

        /// <summary>
        /// The gas expansion factor.
        /// </summary>
        public float GetExpansionFactor { get; private set; }

        public float ReynoldsNumber { get; private set; }

        /// <summary>
        /// The thermal expansion effects on the bore.
        /// </summary>
        public float ThermalExpansionEffects { get; private set; }

        public float Density { get; private set; }

        public float DischargeCoefficient { get; private set; }

        public float Viscosity { get; private set; }

        public float Enthalpy { get; private set; }
    }
}
