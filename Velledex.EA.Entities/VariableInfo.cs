namespace Velledex.EA.Entities
{
    /// <summary>
    /// Represents a variable description section for device's variable
    /// </summary>
    public class VariableInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public VariableInfo()
        {
        }

        /// <summary>
        /// The Upper Sensor Limit for the variable
        /// </summary>
        public DeviceProperty<double?> USL;

        /// <summary>
        /// The Lower Sensor Limit for the variable
        /// </summary>
        public DeviceProperty<double?> LSL;

        /// <summary>
        /// The allowed minimal span for the variable
        /// </summary>
        public DeviceProperty<double?> MinimumSpan;

        /// <summary>
        /// A property that indicates the value of the variable
        /// </summary>
        public DeviceProperty<double?> Value;
    }
}
