/*
 * Integer type IDs for primary elements. The values are not unique: 1 is shared by
 * Annubar485_3051SFA, ConditioningOrifice405C, OtherWedgeMeter and AreaAveragingMeter, 7 by
 * Orifice1195 and VenturiCalibrated, and 8 by VenturiConstantCd and GOST. A bare value therefore
 * cannot tell these types apart.
 */
namespace Velledex.EA.Entities {
	/// <summary>
	/// Constants for primary element type values
	/// </summary>
	public class PrimaryElementTypeIdConst {
		public const int Annubar485_3051SFA = 1;

		public const int Annubar485_3051SFA_UserDefinedK = 2;

		public const int Annubar485_3051SFA_CalibratedK = 3;

		public const int AnnubarDiamondIIPlus = 4;

		public const int AnnubarDiamondIIPlus_UserDefinedK = 5;

		public const int Annubar585 = 9;

		public const int Annubar405A = 12;

		public const int Orifice405P = 22;

		public const int Orifice1195 = 7;

		/// <summary>
		/// Same value as Annubar485_3051SFA and OtherWedgeMeter.
		/// </summary>
		public const int ConditioningOrifice405C = 1; 
	
		public const int ConditioningOrifice1595 = 2;

		public const int ConditioningOrifice9295 = 3;

		public const int AGAReportNo3 = 6;

		public const int OtherWedgeMeter = 1;

		public const int WedgeMeter9195 = 2;

		public const int OrificeOther = 20; 
	
		public const int StandardVCone = 2;

		public const int WaferVCone = 3;

		public const int CalibratedVCone = 4;

		public const int AreaAveragingMeter = 1;

		public const int VenturiConstantCd = 8;

		public const int VenturiCalibrated = 7;

		public const int NozzleConstantCd = 5;

		public const int GOST = 8;
	}
}
