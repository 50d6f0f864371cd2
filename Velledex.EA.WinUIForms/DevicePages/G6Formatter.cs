/*
 * Formats numbers for display by choosing the count of decimals from the magnitude, so that about
 * six significant digits show. Anything that cannot be converted to double falls back to the
 * argument's own ToString. It serves as both IFormatProvider and ICustomFormatter, so passing one
 * instance to a String.Format call sends each argument through Format.
 */
using System;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// This is used for format each double number to 6 significant digits (GPA5186).
    /// While the requirement is to format to 5 digits after zero.
    /// </summary>
    public class G6Formatter : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Returns itself for any requested type, which is how formatting calls reach Format.
        /// </summary>
        public object GetFormat(Type type)
        {
            return this;
        }

        /// <summary>
        /// The format string is not consulted and output uses the current culture. Examples:
        /// 1234567 gives G6 "1.23457E+06", 12345.678 gives "12345.7", 3.14159265 gives "3.14159",
        /// and 0.0000004 gives "0".
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            double value;

            if (ConvertToDouble(arg, formatProvider, out value))
            {
                if (value >= 100000 || value <= -100000)
                {
                    return value.ToString("G6");
                }

                if (value >= 10000 || value <= -10000)
                {
                    return value.ToString("F1");
                }

                if (value >= 1000 || value <= -1000)
                {
                    return value.ToString("F2");
                }

                if (value >= 100 || value <= -100)
                {
                    return value.ToString("F3");
                }

                if (value >= 10 || value <= -10)
                {
                    return value.ToString("F4");
                }

                if (value < 1e-6 && value > -1e-6)
                {
                    return "0";
                }

                return value.ToString("F5");
            }

            return arg.ToString();
        }

        /// <summary>
        /// Any exception, such as one from a non-numeric string, yields false with value 0.
        /// </summary>
        private bool ConvertToDouble(object arg, IFormatProvider formatProvider, out double value)
        {
            try
            {
                value = Convert.ToDouble(arg, formatProvider);
                return true;
            }
            catch (Exception)
            {
                value = 0.0;
                return false;
            }
        }
    }
}
