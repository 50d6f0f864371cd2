namespace Velledex.EA.Entities
{
    /// <summary>
    /// Isentropic exponent of a fluid (no unit).
    /// </summary>
    public class IsentropicExponent : FluidPropertyValue
    {
        public IsentropicExponent()
            : base(null, "")
        {
        }

        public double Value
        {
            get { return SystemValue; }
            set { SystemValue = value; }
        }
    }
}
