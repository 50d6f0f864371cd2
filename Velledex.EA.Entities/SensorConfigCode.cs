namespace Velledex.EA.Entities
{
    /// <summary>
    /// The sensor module configuration.
    /// </summary>
    public enum SensorConfigCode : byte
    {
        /// <summary>
        /// Standard coplanar.
        /// </summary>
        StandardCoplanar = 0,

        /// <summary>
        /// Standard threaded.
        /// </summary>
        StandardThreaded = 1,

        /// <summary>
        /// Level coplanar.
        /// </summary>
        LevelCoplanar = 2,

        /// <summary>
        /// Reference class coplanar.
        /// </summary>
        ReferenceClassCoplanar = 3,

        /// <summary>
        /// High temp conventional.
        /// </summary>
        HighTempConventional = 4
    }
}
