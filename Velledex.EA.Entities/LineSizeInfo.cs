using System.Globalization;
using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// A nominal line size offered for a primary element, in inches and in its nominal
    /// millimetre size, with the code the device and the XML files use for it (0 for a custom
    /// line size, shown as "Other").
    /// </summary>
    public class LineSizeInfo
    {
        private readonly double inches;
        private readonly double millimeters;

        public LineSizeInfo(double inches, double millimeters)
            : this(inches, millimeters, 0)
        {
        }

        public LineSizeInfo(double inches, double millimeters, int xmlEnumeration)
        {
            this.inches = inches;
            this.millimeters = millimeters;
            XMLEnumeration = xmlEnumeration;
        }

        /// <summary>
        /// Line size code of the device and the XML files.
        /// </summary>
        public int XMLEnumeration { get; private set; }

        /// <summary>
        /// Line size code of the toolkit import files; the same codes.
        /// </summary>
        public int ToolkitEnumeration
        {
            get { return XMLEnumeration; }
        }

        /// <summary>
        /// Nominal size in inches.
        /// </summary>
        public double SystemValue
        {
            get { return inches; }
        }

        /// <summary>
        /// Nominal size in the user's length unit: the nominal millimetre size for millimetres.
        /// </summary>
        public double UserValue
        {
            get { return Units.UserLengthUnit == Units.LengthMm ? millimeters : Units.ConvertFromInt("Length", inches); }
        }

        public string Text
        {
            get { return inches < 0 ? "Other" : UserValue.ToString(CultureInfo.CurrentCulture); }
        }

        public string TextAndUnit
        {
            get { return inches < 0 || Units.UserLengthUnit == null ? Text : Text + " " + Units.UserLengthUnit.ShortName; }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
