/*
 * Describes a measurement unit with short and long names for each culture, parsed from
 * "culture=name;..." strings, plus a scale factor, a shift and a pair of delegates that convert
 * values to and from an internal form. Name lookups use the current thread's UI culture and fall
 * back to the en-US entry. UnitCategory supplies string constants for the Category field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace Velledex.Common.Calc
{
    [SuppressMessage("Microsoft.Design", "CA1010")] // CollectionsShouldImplementGenericInterface warning``
    public static partial class Units
    {
        /// <summary>
        /// Maps one double to another; each Unit holds one delegate for each direction of
        /// conversion.
        /// </summary>
        public delegate double ConversionFunction(double d);

        public class Unit
        {
            /// <summary>
            /// Keyed by culture name, such as "en-US"; the en-US entry acts as the fallback for any
            /// culture that has no entry.
            /// </summary>
            private readonly Dictionary<string, string> shortNames = new Dictionary<string, string>();
            private readonly Dictionary<string, string> longNames = new Dictionary<string, string>();

            public string Standard;

            public string Category;

            public double ScaleFactor, Shift;
            public bool ShowOnPreferenceScreen;

            public string ShortName
            {
                get
                {
                    // If neither the current UI culture nor en-US has an entry, the indexer throws
                    // KeyNotFoundException.
                    if (shortNames.ContainsKey(Thread.CurrentThread.CurrentUICulture.Name))
                        return shortNames[Thread.CurrentThread.CurrentUICulture.Name];
                    return shortNames["en-US"];
                }
            }

            /// <summary>
            /// Ignores the current culture and always reads the en-US entry.
            /// </summary>
            public string USShortName
            {
                get
                {
                    return shortNames["en-US"];
                }
            }

            public string USLongName
            {
                get
                {
                    return longNames["en-US"];
                }
            }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
            public ConversionFunction FromInternal;

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
            public ConversionFunction ToInternal;

            public string LongName
            {
                get
                {
                    if (longNames.ContainsKey(Thread.CurrentThread.CurrentUICulture.Name))
                        return longNames[Thread.CurrentThread.CurrentUICulture.Name];
                    return longNames["en-US"];
                }
            }

            /// <summary>
            /// For sn = "en-US=bar;de-DE=bar" this adds two entries. A segment without '=' makes
            /// keyValue[1] throw IndexOutOfRangeException, and a repeated culture makes Add throw
            /// ArgumentException. Text after a second '=' in a segment is dropped.
            /// </summary>
            public Unit(string sn, string ln, string std, string cat, double scaleFactor, double shift, ConversionFunction fromInt, ConversionFunction toInt, bool showOnPreferenceScreen)
            {
                foreach (string s in sn.Split(';'))
                {
                    string[] keyValue = s.Split('=');
                    shortNames.Add(keyValue[0], keyValue[1]);
                }
                foreach (string s in ln.Split(';'))
                {
                    string[] keyValue = s.Split('=');
                    longNames.Add(keyValue[0], keyValue[1]);
                }
                Standard = std;
                Category = cat;
                ScaleFactor = scaleFactor;
                Shift = shift;
                FromInternal = fromInt;
                ToInternal = toInt;
                ShowOnPreferenceScreen = showOnPreferenceScreen;
            }

            /// <summary>
            /// The name dictionaries are copied, so later changes to one instance's names do not
            /// reach the other, while both instances share the same conversion delegates.
            /// </summary>
            public Unit(Unit source)
            {
                shortNames = new Dictionary<string, string>(source.shortNames);
                longNames = new Dictionary<string, string>(source.longNames);

                Standard = source.Standard;
                Category = source.Category;
                ScaleFactor = source.ScaleFactor;
                Shift = source.Shift;
                FromInternal = source.FromInternal;
                ToInternal = source.ToInternal;
                ShowOnPreferenceScreen = source.ShowOnPreferenceScreen;
            }

            [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object,System.Object)")]
            public override string ToString()
            {
                // With long name "Bar" and short name "bar" for the current culture, this yields
                // "Bar (bar)".
                return string.Format("{0} ({1})", LongName, ShortName);
            }

        }

        /// <summary>
        /// The value stored in a constant can differ from the constant's name, as with
        /// HeatingNaturalGas, so compare against the constant itself rather than its name.
        /// </summary>
        public class UnitCategory
        {
            public const string Pressure = "Pressure";
            public const string Temperature = "Temperature";
            public const string Thermal = "Thermal";
            public const string Density = "Density";
            public const string Viscosity = "Viscosity";
            public const string HeatingNaturalGas = "HeatingValueNaturalGas";
            public const string HeatingSteam = "HeatingValueSteam";
            public const string Energy = "Energy";
        }
    }
}
