using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// One point of the custom gas viscosity table. Values are kept in system units; the User
    /// properties convert, and NullableViscosity reads an empty (0) value as null.
    /// </summary>
    public class ViscosityPoint : DataErrorPoint
    {
        public ViscosityPoint()
        {
        }

        public ViscosityPoint(int counter)
        {
            Counter = counter;
        }

        public int Counter { get; set; }

        /// <summary>
        /// Temperature in system units.
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// Viscosity in system units.
        /// </summary>
        public double Viscosity { get; set; }

        public double UserTemperature
        {
            get { return Units.ConvertFromInt("Temperature", Temperature); }
            set { Temperature = Units.ConvertToInt("Temperature", value); }
        }

        public double UserViscosity
        {
            get { return Units.ConvertFromInt("Viscosity", Viscosity); }
            set { Viscosity = Units.ConvertToInt("Viscosity", value); }
        }

        /// <summary>
        /// Viscosity in user units; null when empty.
        /// </summary>
        public double? NullableViscosity
        {
            get { return Viscosity == 0 ? (double?)null : UserViscosity; }
            set { UserViscosity = value ?? 0; }
        }
    }
}
