namespace Velledex.EA.Communication
{
    /// <summary>
    /// Plain holder for the Callendar-Van Dusen constants A, B, C and R0.
    /// </summary>
    public class VanDusenConstantsDto
    {
        /// <summary>Initializes a new instance of the <see cref="VanDusenConstantsDto"/> class.</summary>
        public VanDusenConstantsDto()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VanDusenConstantsDto"/> class.
        /// </summary>
        /// <param name="a">
        /// The a.
        /// </param>
        /// <param name="b">
        /// The b.
        /// </param>
        /// <param name="c">
        /// The c.
        /// </param>
        /// <param name="r0">
        /// The r 0.
        /// </param>
        public VanDusenConstantsDto(float a, float b, float c, float r0)
        {
            // The values are stored as passed. Nothing is validated or sent to a device.
            this.A = a;
            this.B = b;
            this.C = c;
            this.R0 = r0;
        }

        public float R0 { get; set; }

        public float A { get; set; }

        public float B { get; set; }

        public float C { get; set; }
    }
}
