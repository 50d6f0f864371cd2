/*
 * Standard .NET numeric format strings used when report values are turned into text: "F" followed
 * by n gives n decimals, so 12.3456 with "F2" becomes "12.35", and "G" followed by n keeps n
 * significant digits, so 12.3456 with "G3" becomes "12.3". The const entries are copied into
 * calling code at compile time, while the static fields can be reassigned at run time and every
 * later table paint reads the new value.
 */
using Velledex.EA.Entities;

namespace Velledex.Report.Pdf
{
	public static class FormatString
	{
		public const string GasExpansion = "F5";
		public const string DischargeCoeff = "F6";
		public const string ThermalExpansion = "F5";
		public const string ReynoldsNumber = "G5";

		public const string Heating = "F1";

		public const string Alarm = "F3";
		public const string Damping = "F2";
		public const string Totalizer = "F2";
		public const string FlowPressure = "F3";
		public const string FlowTemperature = "F2";
		public const string AGADetailMole = "F4";
		public const string CustomGasMolecularWeight = "F4";
		public const string RefPropMolecularWeight = "F4";
		public const string IsentropicExponent = "F4";
		public const string Viscosity = "F5";
		public const string Compressibility = "G6";
		public const string Density = "G5";
		public const string CO2 = "F4";
		public const string CO = "F4";
		public const string H2 = "F4";
		public const string N2 = "F4";
		public const string Diameter = "F4";
		public const string GOSTLength = "F6";
		public const string Calibration = "F4";
		public const string ConstantK = "F4";
		public const string JT = "F4";
		public const string Beta = "F2";

		public static string DevDiffPressure = "F2";
		public static string DevAbsPressure = "F2";
		public static string DevGagePressure = "F2";
		public static string DevTemperature = "F2";
		public static string DevAtmPressure = "F2";

		public static string FlowRate = "G6";
		public static string EnergyFlow = "G6";

		public static string VarMapPrimaryFormat = "F6";
	}
}
