/*
 * Holds device settings as ready-made display strings, one public field each, which the report
 * tables copy straight into their cells without further formatting. Tables reach the object
 * through ReportParams.DeviceHelpers with no null check, so one must be assigned before any table
 * is painted.
 */
namespace Velledex.Report.Pdf
{
	public class DeviceHelpers
	{
		/// <summary>
		/// Created when the type is first used and shared by every reader of Instance, so a field
		/// written through it stays visible to all later reads until it is overwritten.
		/// </summary>
		public static DeviceHelpers Instance = new DeviceHelpers();

		public string Manafucturer;
		public string DeviceType;
		public string AlarmDirectionMode;
		public string VarMapPrimaryValue;
		public string VarMapSecondValue;
		public string VarMapThirdValue;
		public string VarMapFourthValue;
		public string CommLoopMode;
		public string CommBurstEnable;
		public string CommBurstOption;
		public string CommBurstSlot0Option;
		public string CommBurstSlot1Option;
		public string CommBurstSlot2Option;
		public string CommBurstSlot3Option;
		/// <summary>
		/// The nine Lcd fields are read by LCDTable in this declaration order, matching its nine
		/// captions row for row.
		/// </summary>
		public string LcdDifferentialPressure;
		public string LcdAbsolutePressure;
		public string LcdGasePressure;
		public string LcdProcessTemperature;
		public string LcdModuleTemperature;
		public string LcdFlowRate;
		public string LcdEnergyRate;
		public string LcdTotalizer;
		public string LcdPercentOfRange;
		public string MatlSensorType;
		public string MatlSensorConfig;
		public string MatlIsolatorMaterial;
		public string MatlFillFluid;
		public string MatlProcessConn;
		public string MatlProcessConnMaterial;
		public string MatlDrainVent;
		public string MatlORing;
		public string MatlDiaphragm;
		public string MatlRemoteSeal;
		public string MatlNumberRemote;
		public string MatlSealFillFluid;
		public string MatlDPSensor;
		public string MatlAPSensor;
		public string MatlGPSensor;
		public string MatlPTSensor;
		public string FlowCalculationType;
		public string FlowRateUnit;
		/// <summary>
		/// Used as the unit for both range rows of the Analog Output table.
		/// </summary>
		public string VarMapPrimaryUnit;
		public string EnergyRateUnit;
		public string TotalizerMode;
		public string TotalizerUnit;
		/// <summary>
		/// Serves as the unit for three Differential Pressure rows and for the DP Low Flow Cutoff
		/// row of the Flow table.
		/// </summary>
		public string DiffPressUnit;
		public string StaticPressAbsoluteUnit;
		public string StaticPressGageUnit;
		public string StaticPressAtmosphericUnit;
		public string ProcessTempMode;
		public string ProcessTempUnit;
		public string FixedTempUnit;
		public string ModuleTempUnit;
	}
}
