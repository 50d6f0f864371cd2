namespace Velledex.EA.Entities
{
    /// <summary>
    /// Compressibility factor Z of a fluid (no unit), with the equation it comes from and, for
    /// some fluids, a second equation used beside it.
    /// </summary>
    public class Compressibility : FluidPropertyValue
    {
        private readonly EAString curExtraEquationName = new EAString("");

        public Compressibility()
            : base(null, "")
        {
        }

        public double Value
        {
            get { return SystemValue; }
            set { SystemValue = value; }
        }

        /// <summary>
        /// Second equation named by the repository for this property.
        /// </summary>
        public string ExtraEquationName
        {
            get { return curExtraEquationName.Value; }
            set { curExtraEquationName.Value = value; }
        }
    }
}
