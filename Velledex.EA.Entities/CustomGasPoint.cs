using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// One point of the custom gas density table (or its reference point): pressure and
    /// temperature with the density and compressibility there. Values are kept in system units;
    /// the User properties convert, and the Nullable ones read an empty (0) value as null.
    /// </summary>
    public class CustomGasPoint : DataErrorPoint
    {
        public CustomGasPoint()
        {
        }

        public CustomGasPoint(int counter)
        {
            Counter = counter;
        }

        /// <summary>
        /// Row number shown in the grid; the reference point uses 0.
        /// </summary>
        public int Counter { get; set; }

        public double SystemPressure { get; set; }

        public double SystemTemperature { get; set; }

        /// <summary>
        /// Density in system units.
        /// </summary>
        public double Density { get; set; }

        public double Compressibility { get; set; }

        public double UserPressure
        {
            get { return Units.ConvertFromInt("Pressure", SystemPressure); }
            set { SystemPressure = Units.ConvertToInt("Pressure", value); }
        }

        public double UserTemperature
        {
            get { return Units.ConvertFromInt("Temperature", SystemTemperature); }
            set { SystemTemperature = Units.ConvertToInt("Temperature", value); }
        }

        public double UserDensity
        {
            get { return Units.ConvertFromInt("Density", Density); }
            set { Density = Units.ConvertToInt("Density", value); }
        }

        /// <summary>
        /// Density in user units; null when empty.
        /// </summary>
        public double? NullableDensity
        {
            get { return Density == 0 ? (double?)null : UserDensity; }
            set { UserDensity = value ?? 0; }
        }

        public double? NullableCompressibility
        {
            get { return Compressibility == 0 ? (double?)null : Compressibility; }
            set { Compressibility = value ?? 0; }
        }
    }
}
