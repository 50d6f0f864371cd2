using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// One point of the custom liquid viscosity table. Values are kept in system units; the User
    /// properties convert, and NullableViscosity reads an empty (0) value as null.
    /// </summary>
    public class LiquidViscosityPoint : DataErrorPoint
    {
        public LiquidViscosityPoint()
        {
        }

        public LiquidViscosityPoint(int counter)
        {
            Counter = counter;
        }

        public int Counter { get; set; }

        public double SystemTemperature { get; set; }

        public double SystemViscosity { get; set; }

        public double UserTemperature
        {
            get { return Units.ConvertFromInt("Temperature", SystemTemperature); }
            set { SystemTemperature = Units.ConvertToInt("Temperature", value); }
        }

        public double UserViscosity
        {
            get { return Units.ConvertFromInt("Viscosity", SystemViscosity); }
            set { SystemViscosity = Units.ConvertToInt("Viscosity", value); }
        }

        /// <summary>
        /// Viscosity in user units; null when empty.
        /// </summary>
        public double? NullableViscosity
        {
            get { return SystemViscosity == 0 ? (double?)null : UserViscosity; }
            set { UserViscosity = value ?? 0; }
        }
    }
}
