namespace Velledex.EA.Entities
{
    /// <summary>
    /// What the flow rate device variable reports: mass or volumetric flow (the flow calculation type).
    /// </summary>
    public enum FlowOutput
    {
        /// <summary>
        /// Mass flow.
        /// </summary>
        MassFlow = 0,

        /// <summary>
        /// Volumetric flow.
        /// </summary>
        VolumetricFlow = 1,

        /// <summary>
        /// Same value as <see cref="MassFlow"/>.
        /// </summary>
        Mass = MassFlow,

        /// <summary>
        /// Same value as <see cref="MassFlow"/>.
        /// </summary>
        MassFlowRate = MassFlow,

        /// <summary>
        /// Same value as <see cref="VolumetricFlow"/>.
        /// </summary>
        Volume = VolumetricFlow,

        /// <summary>
        /// Same value as <see cref="VolumetricFlow"/>.
        /// </summary>
        VolumeFlow = VolumetricFlow,

        /// <summary>
        /// Same value as <see cref="VolumetricFlow"/>.
        /// </summary>
        VolumeFlowRate = VolumetricFlow,

        /// <summary>
        /// Same value as <see cref="VolumetricFlow"/>.
        /// </summary>
        Volumetric = VolumetricFlow
    }
}
