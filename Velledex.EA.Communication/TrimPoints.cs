namespace Velledex.EA.Communication
{
    using Velledex.EA.Entities;

    /// <summary>
    /// Immutable trim points with their unit. The public constructor gives zero trims and the
    /// default unit.
    /// </summary>
    public class TrimPoints
    {
        private readonly UnitsCode unit;
        private readonly float lowerTrim;
        private readonly float upperTrim;

        /// <summary>Initializes a new instance of the <see cref="TrimPoints"/> class.</summary>
        public TrimPoints()
        {
            this.unit = default(UnitsCode); // This should already be initialised to this, but we want an explicit assignment
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrimPoints"/> class.
        /// </summary>
        /// <param name="units">
        /// The units.
        /// </param>
        /// <param name="lower">
        /// The lower.
        /// </param>
        /// <param name="upper">
        /// The upper.
        /// </param>
        internal TrimPoints(UnitsCode units, float lower, float upper)
        {
            // The order of lower and upper is not enforced.
            this.unit = units;
            this.lowerTrim = lower;
            this.upperTrim = upper;
        }

        public UnitsCode Unit
        {
            get
            {
                return this.unit;
            }
        }

        public float LowerTrim
        {
            get
            {
                return this.lowerTrim;
            }
        }

        public float UpperTrim
        {
            get
            {
                return this.upperTrim;
            }
        }
    }
}
