namespace Velledex.EA.Entities
{
    /// <summary>
    /// Viscosity of a fluid; SystemValue in system units, UserValue and NullableValue in the
    /// user's viscosity unit.
    /// </summary>
    public class Viscosity : FluidPropertyValue
    {
        public Viscosity()
            : base("Viscosity", "")
        {
        }
    }
}
