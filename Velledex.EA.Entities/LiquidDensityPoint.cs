using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// One point of the custom liquid density table (or its reference point). Values are kept
    /// in system units; the User properties convert, and NullableDensity reads an empty (0)
    /// value as null.
    /// </summary>
    public class LiquidDensityPoint : DataErrorPoint
    {
        public LiquidDensityPoint()
        {
        }

        public LiquidDensityPoint(int counter)
        {
            Counter = counter;
        }

        public int Counter { get; set; }

        public double SystemTemperature { get; set; }

        public double SystemDensity { get; set; }

        public double UserTemperature
        {
            get { return Units.ConvertFromInt("Temperature", SystemTemperature); }
            set { SystemTemperature = Units.ConvertToInt("Temperature", value); }
        }

        public double UserDensity
        {
            get { return Units.ConvertFromInt("Density", SystemDensity); }
            set { SystemDensity = Units.ConvertToInt("Density", value); }
        }

        /// <summary>
        /// Density in user units; null when empty.
        /// </summary>
        public double? NullableDensity
        {
            get { return SystemDensity == 0 ? (double?)null : UserDensity; }
            set { UserDensity = value ?? 0; }
        }
    }
}
