namespace Velledex.EA.Entities
{
    /// <summary>
    /// Enthalpy (heating value) of a fluid; SystemValue in system units, UserValue in the user's
    /// unit of the given units category.
    /// </summary>
    public class Enthalpy : FluidPropertyValue
    {
        /// <param name="unitCategory">Units category of the value, for example
        /// "HeatingValueNaturalGas" or "HeatingValueSteam".</param>
        public Enthalpy(string unitCategory)
            : base(unitCategory, "")
        {
        }
    }
}
