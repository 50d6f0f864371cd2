/*
 * Key strings for the test-calculation value dictionaries. The constants are fixed, but Heating is
 * a static field read on each NewTestCalcValues call, so reassigning it changes the key in new
 * dictionaries.
 */
using Velledex.EA.Entities;
using static Velledex.Common.Calc.Units;

namespace Velledex.TestCalc
{
	public class TestCalcKeys : UnitCategory
	{
		public const string AbsPressure = "AbsPressure";
		public const string DiffPressure = "DiffPressure";
		public const string EnergyFlow = "EnergyFlow";
		public const string FlowRate = "FlowRate";
		public const string GasExpansion = "GasExpansion";
		public const string DischargeCoeff = "DischargeCoeff";
		public const string ThermalExpansion = "Thermal";
		public const string Reynolds = "Reynolds";

		public static string Heating = "HeatingValueSteam";
	}
}
