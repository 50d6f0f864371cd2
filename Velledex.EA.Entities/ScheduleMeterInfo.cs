using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// A meter tube schedule offered for a line size: the tube's inside diameter in inches and
    /// millimetres, the schedule code the device and the XML files use, and its name.
    /// </summary>
    public class ScheduleMeterInfo
    {
        private readonly double millimeters;

        public ScheduleMeterInfo(double inches, double millimeters, int nominalLineSize, int meterSchedule, string name)
        {
            SystemMeterTube = inches;
            this.millimeters = millimeters;
            NominalLineSize = nominalLineSize;
            MeterSchedule = meterSchedule;
            Name = name;
        }

        public int NominalLineSize { get; private set; }

        /// <summary>
        /// Schedule code of the device and the XML files.
        /// </summary>
        public int MeterSchedule { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Meter tube inside diameter in inches.
        /// </summary>
        public double SystemMeterTube { get; private set; }

        /// <summary>
        /// Meter tube inside diameter in the user's length unit.
        /// </summary>
        public double UserMeterTube
        {
            get { return Units.UserLengthUnit == Units.LengthMm ? millimeters : Units.ConvertFromInt("Length", SystemMeterTube); }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
