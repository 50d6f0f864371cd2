namespace Velledex.EA.Entities
{
    /// <summary>
    /// Which rate the totalizer integrates: the flow rate or the energy rate.
    /// </summary>
    public enum FlowSelect
    {
        /// <summary>
        /// Flow output.
        /// </summary>
        FlowOutput = 0,

        /// <summary>
        /// Energy flow.
        /// </summary>
        EnergyFlow = 1,

        /// <summary>
        /// Same value as <see cref="FlowOutput"/>.
        /// </summary>
        Flow = FlowOutput,

        /// <summary>
        /// Same value as <see cref="FlowOutput"/>.
        /// </summary>
        FlowRate = FlowOutput,

        /// <summary>
        /// Same value as <see cref="FlowOutput"/>.
        /// </summary>
        VolumeMass = FlowOutput,

        /// <summary>
        /// Same value as <see cref="EnergyFlow"/>.
        /// </summary>
        Energy = EnergyFlow,

        /// <summary>
        /// Same value as <see cref="EnergyFlow"/>.
        /// </summary>
        EnergyRate = EnergyFlow
    }
}
