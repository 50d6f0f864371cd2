using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Fluid properties calculated at one operating point (by default the nominal pressure and
    /// temperature). Values are in system units; the User properties convert.
    /// </summary>
    public class CalculatedFluidProperties
    {
        public CalculatedFluidProperties()
        {
        }

        /// <param name="temperature">Temperature in system units.</param>
        /// <param name="pressure">Pressure in system units.</param>
        public CalculatedFluidProperties(double temperature, double pressure)
        {
            Temperature = temperature;
            Pressure = pressure;
        }

        public double Temperature { get; set; }
        public double Pressure { get; set; }
        public double Density { get; set; }
        public double Compressibility { get; set; }
        public double Viscosity { get; set; }
        public double HeatingValue { get; set; }

        public double UserTemperature
        {
            get { return Units.ConvertFromInt("Temperature", Temperature); }
            set { Temperature = Units.ConvertToInt("Temperature", value); }
        }

        public double UserPressure
        {
            get { return Units.ConvertFromInt("Pressure", Pressure); }
            set { Pressure = Units.ConvertToInt("Pressure", value); }
        }

        public double UserDensity
        {
            get { return Units.ConvertFromInt("Density", Density); }
            set { Density = Units.ConvertToInt("Density", value); }
        }

        public double UserViscosity
        {
            get { return Units.ConvertFromInt("Viscosity", Viscosity); }
            set { Viscosity = Units.ConvertToInt("Viscosity", value); }
        }
    }
}
