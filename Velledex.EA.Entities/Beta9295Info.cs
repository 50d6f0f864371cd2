using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// A standard beta of the 9295 process meter: the equivalent orifice bore in inches and
    /// millimetres, the beta size code the device and the XML files use, and the beta ratio as
    /// its name.
    /// </summary>
    public class Beta9295Info
    {
        private readonly double millimeters;

        public Beta9295Info(double inches, double millimeters, int nominalLineSize, int meterSchedule, int betaSize, string name)
        {
            SystemEquivalentOrificeBore = inches;
            this.millimeters = millimeters;
            NominalLineSize = nominalLineSize;
            MeterSchedule = meterSchedule;
            BetaSize = betaSize;
            Name = name;
        }

        public int NominalLineSize { get; private set; }

        public int MeterSchedule { get; private set; }

        /// <summary>
        /// Beta size code of the device and the XML files.
        /// </summary>
        public int BetaSize { get; private set; }

        /// <summary>
        /// Beta ratio, for example "0.40".
        /// </summary>
        public string Name { get; private set; }

        public string Text
        {
            get { return Name; }
        }

        /// <summary>
        /// Equivalent orifice bore in inches.
        /// </summary>
        public double SystemEquivalentOrificeBore { get; private set; }

        /// <summary>
        /// Equivalent orifice bore in the user's length unit.
        /// </summary>
        public double UserEquivalentOrificeBore
        {
            get { return Units.UserLengthUnit == Units.LengthMm ? millimeters : Units.ConvertFromInt("Length", SystemEquivalentOrificeBore); }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
