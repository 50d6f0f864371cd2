/*
 * Turns nullable device values into cell text, returning an empty string when there is no value so
 * tables can paint a blank cell instead of failing.
 */
using System;

using Velledex.EA.Entities;

namespace Velledex.Report.Pdf
{
	internal static class ReportHelper
	{
		internal static string GetValue<T>(DeviceProperty<T> property)
		{
			string value = string.Empty;
			if (property.Value != null)
			{
				if (property is double?)
				{
					value = Convert.ChangeType(property, TypeCode.Single).ToString();
				}
				else
				{
					value = property.Value.ToString();
				}
			}
			return value;
		}

		/// <summary>
		/// Formats only values whose runtime type is double; any other T yields an empty string, as
		/// does a null property or a Value equal to default(T).
		/// </summary>
		internal static string GetValue<T>(DeviceProperty<T> property, string format)
		{
			string value = string.Empty;
			if (property != null && !Object.Equals(property.Value, default(T)))
			{
				if (property.Value is double?)
				{
					double? val = property.Value as double?;
					if (val != null)
					{
						value = val.Value.ToString(format);
					}
				}
			}
			return value;
		}

		internal static string GetValue(double? valueDevice, string format)
		{
			string value = string.Empty;
			if (valueDevice != null)
			{
				// The cast to float keeps only about seven significant digits before formatting.
				value = ((float)valueDevice).ToString(format);
			}
			return value;
		}

		internal static string GetValue(double? valueDevice)
		{
			return GetValue(valueDevice, string.Empty);
		}

		/// <summary>
		/// Gives fewer decimals as the magnitude grows: 1234.5678 gives "1234.57", 12.345678 gives
		/// "12.3457" and 3.14159265 gives "3.14159". Anything from 100000 up uses G6, and values
		/// strictly within a millionth of zero print "0".
		/// </summary>
		internal static string Get6DigitValue(double? valueDevice)
		{
			if (valueDevice != null)
			{
				if (valueDevice.Value >= 100000 || valueDevice.Value <= -100000)
					return valueDevice.Value.ToString("G6");

				if (valueDevice.Value >= 10000 || valueDevice.Value <= -10000)
					return valueDevice.Value.ToString("F1");

				if(valueDevice.Value >= 1000 || valueDevice.Value <= -1000)
					return valueDevice.Value.ToString("F2");
				
				if(valueDevice.Value >= 100 || valueDevice.Value <= -100)
					return valueDevice.Value.ToString("F3");
				
				if(valueDevice.Value >= 10 || valueDevice.Value <= -10)
					return valueDevice.Value.ToString("F4");


				if ((valueDevice.Value < 0.000001) && (valueDevice.Value > -0.000001))
				{
					return "0";
				}

				return valueDevice.Value.ToString("F5");
			}

			return string.Empty;
		}
	}
}
