/*
 * Checks user-entered reference pressure, reference temperature and atmospheric pressure against
 * bounds converted by Units.ConvertFromInt into the current units. When a value falls outside, a
 * method shows an error message box and returns false. Validate instead returns an error text for
 * an edit control and shows nothing.
 */
namespace Velledex.EA.WinUIForms
{
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Velledex.Common.Calc;
    using Velledex.EA.Entities;
    using Velledex.EA.Utils;
    using Velledex.EA.WinUIForms.DevicePages;


    public static class Validation
    {
        /// <summary>
        /// The bounds are the converted values of 7 and 18 for "Pressure" and are inclusive, so a
        /// value equal to either bound passes. The entered value is shown with three decimals.
        /// </summary>
        public static bool ValidateReferencePressure(double value)
        {
            var refPressRanges = new Pair<double, double>(
                Units.ConvertFromInt("Pressure", 7),
                Units.ConvertFromInt("Pressure", 18));
            if (value < refPressRanges.First || value > refPressRanges.Second)
            {
                MessageBox.Show(
                    string.Format(
                        Properties.Resources.ReferencePressureOutsideRange,
                        value.ToString("F3", CultureInfo.CurrentCulture),
                        Units.GetCurrentUnit("Pressure").ShortName,
                        refPressRanges.First,
                        refPressRanges.Second),
                    Properties.Resources.ProgramName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same inclusive bounds that GetRefTempRanges returns, and shows the entered
        /// value with two decimals.
        /// </summary>
        public static bool ValidateReferenceTemperature(double value)
        {
            var tempRanges = GetRefTempRanges();
            if (value < tempRanges.First || value > tempRanges.Second)
            {
                MessageBox.Show(
                        string.Format(
                            Properties.Resources.ReferenceTempOutsideRange,
                            value.ToString("F2", CultureInfo.CurrentCulture),
                            Units.GetCurrentUnit("Temperature").ShortName,
                            tempRanges.First,
                            tempRanges.Second),
                        Properties.Resources.ProgramName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);   
            
                return false;
            }
            return true;
        }


        /// <summary>
        /// Gets the reference temperature range.
        /// </summary>
        /// <returns>New instance of the pair class with min and max ref temperature value.</returns>
        public static Pair<double, double> GetRefTempRanges()
        {
            // The converted values of 14 and 122 for "Temperature", as minimum and maximum.
            return new Pair<double, double>(
                Units.ConvertFromInt("Temperature", 14),
                    Units.ConvertFromInt("Temperature", 122));
        }

        /// <summary>
        /// Uses the same inclusive bounds as the reference pressure check but passes the
        /// unformatted double into the message.
        /// </summary>
        public static bool ValidateAtmosphericPressure(double value)
        {
            var refPressRanges = new Pair<double, double>(
                Units.ConvertFromInt("Pressure", 7),
                Units.ConvertFromInt("Pressure", 18));
            if (value < refPressRanges.First || value > refPressRanges.Second)
            {
                MessageBox.Show(
                    string.Format(
                        Properties.Resources.AtmPressOutsideRange,
                        value,
                        Units.GetCurrentUnit("Pressure").ShortName,
                        refPressRanges.First,
                        refPressRanges.Second),
                    Properties.Resources.ProgramName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string when the control's text parses in the current culture and lies
        /// within [min, max]. With min 0 and max 10, "12" gives the ErrMessage1 range text with
        /// both bounds in the given format. "abc" or empty text fails to parse and gives
        /// InvalidCaracters.
        /// </summary>
        public static string Validate(Control textEdit, double min, double max, string valueName, string unitName, string format)
        {
            string errorText = string.Empty;
            double value;
            if (double.TryParse(textEdit.Text, out value))
            {
                if (value < min || value > max)
                {
                    errorText = string.Format(
                        Properties.Resources.ErrMessage1,
                        textEdit.Text,
                        unitName,
                        valueName,
                        min.ToString(format),
                        max.ToString(format),
                        unitName);
                }
            }
            else
            {
                errorText = Properties.Resources.InvalidCaracters;
            }
            return errorText;
        }
    }
}
