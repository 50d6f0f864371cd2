/*
 * Static helpers that copy application values into XML fields paired with "specified" flags, write
 * XML values back into device properties, and turn floats and strings into nullable values. A Fill
 * overload sets its target and flag only when the source value counts as present. Otherwise it
 * leaves both as they were, except the nullable-to-string overload, which writes "NotSet". FillDev
 * assigns the value directly when the device is online. When it is offline, FillDev records the
 * first value as OldValue and goes through SetAndModifyColor. When the value is not specified, it
 * resets the property.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Velledex.Common.ConfigLogic
{
    using EA = Velledex.EA.Entities;

    [ExcludeFromCodeCoverage]

    internal static class HelperConverter
    {
        /// <summary>
        /// Format string for a round trip to 8 significant digits, e.g. 3.14159265358979 becomes
        /// "3.1415927" and then 3.1415927.
        /// </summary>
        private const string devicePrecision="G8";
        #region T Value Type
        internal static void Fill<T>(T value,ref T xmlValue,ref bool specifed ) where T:struct
        {
            // The type's default value counts as absent, so 0 or false is never written and the
            // flag stays as it was.
            if(!value.Equals(default(T)))
            {
               xmlValue=value;
               specifed=true;
            } 
        }

        /// <summary>
        /// Presence is decided by HasValue here, so a stored 0 is written and flagged.
        /// </summary>
        internal static void Fill<T>(Nullable<T> value,ref T xmlValue,ref bool specifed) where T: struct
        {
            if (value.HasValue)
            {
                xmlValue = value.Value;
                specifed = true;
            }
        }

        internal static void Fill(Nullable<double> value, ref double xmlValue, ref bool specifed) 
        {
            if (value.HasValue)
            {
                // The value is formatted and parsed back, both in the current culture, which trims
                // it to 8 significant digits.
                xmlValue = double.Parse(value.Value.ToString(devicePrecision));
                specifed = true;
            }
        }

        /// <summary>
        /// The caller decides presence through hasValue, so 0 can be written.
        /// </summary>
        internal static void Fill(int value, ref int xmlValue, ref bool specifed,bool hasValue) 
        {
            if(hasValue)
            {
                xmlValue = value;
                specifed = true;
            }
        }

        internal static void Fill<T>(Nullable<T> value, ref string xmlValue,ref bool specified) where T : struct
        {
            if (value.HasValue)
            {
                // The value goes through Convert.ToInt32 and is written as invariant-culture
                // digits. On the NotSet branch the flag is left unchanged.
                xmlValue = System.Convert.ToInt32(value.Value).ToString(CultureInfo.InvariantCulture);
                specified = true;
            }
            else
            {
                xmlValue = "NotSet";
            }
        }

        #endregion

        #region Reference Types

        internal static void Fill(string value, ref string xmlValue, ref bool specifed)
        {
            // Null and empty strings both count as absent.
            if (!string.IsNullOrEmpty(value))
            {
                xmlValue = value;
                specifed = true;
            }
        }

        #endregion

        #region Fill Device 

        /// <summary>
        /// For int properties this overload is chosen over the generic one, and an OldValue of 0
        /// marks a value not yet recorded.
        /// </summary>
        internal static void FillDev(EA.DeviceProperty<int> deviceValue, int valueXml, bool specifed)
        {
            if (specifed)
            {
                if (EA.Device3051SMV.Instance.IsOnline)
                {
                    deviceValue.Value = valueXml;
                }
                else
                {
                    // Only the first incoming value is kept as OldValue; later calls leave it
                    // alone.
                    if (deviceValue.OldValue == 0)
                    {
                        deviceValue.OldValue = valueXml;
                    }

                    deviceValue.SetAndModifyColor(valueXml);
                }
            }
            else
            {
                // When the XML gives no value, the device property is reset.
                deviceValue.Reset();
            }
        }

        internal static void FillDev<T>(EA.DeviceProperty<T> deviceValue, T valueXml, bool specifed)
        {
            if (specifed)
            {
                if (EA.Device3051SMV.Instance.IsOnline)
                {
                    deviceValue.Value = valueXml;
                }
                else
                {
                    // null marks a value not yet recorded; for value types this comparison is
                    // never true.
                    if (deviceValue.OldValue == null)
                    {
                        deviceValue.OldValue = valueXml;
                    }

                    deviceValue.SetAndModifyColor(valueXml);
                }
            }
            else
            {
                deviceValue.Reset();
            }
        }

        #endregion


        #region Data Type conversions

        /// <summary>
        /// Returns null for null or empty text, and for text that Convert.ToInt32 rejects with
        /// FormatException.
        /// </summary>
        internal static Nullable<int> ToNullableInt(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    return System.Convert.ToInt32(value,CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    //This is for Float.Nan

                }
            }

            return (Nullable<int>)null;
        }

        internal static double ToDouble(float value)
        {
            if (Single.IsNaN(value))
            {
                // NaN is passed through explicitly; any other value is widened from float to
                // double.
                return System.Double.NaN;
            }

            return (Double)value;
        }

        /// <summary>
        /// Never returns null: a NaN input gives a nullable that holds NaN.
        /// </summary>
        internal static Nullable<double> ToNullableDouble(float value)
        {
            if (Single.IsNaN(value))
            {
                return System.Double.NaN;
            }

            return (Double)value;
        }

        /// <summary>
        /// Like the float overload, this wraps NaN in the nullable rather than returning null.
        /// </summary>
        internal static Nullable<double> ToNullableDouble(double value)
        {
            if (Double.IsNaN(value))
            {
                return System.Double.NaN;
            }

            return (Double)value;
        }

        #endregion

    }
}
