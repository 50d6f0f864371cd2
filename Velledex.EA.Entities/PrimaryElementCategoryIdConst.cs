namespace Velledex.EA.Entities {
	/// <summary>
	/// Constants for primary element category ids
	/// </summary>
	public class PrimaryElementCategoryIdConst {
		/// <summary>
		/// Category ids are distinct, running 1 through 7.
		/// </summary>
		public const int Annubar = 1;

		public const int Orifice = 2;

		public const int ConditioningOrifice = 3;

		public const int Venturi = 4;	
	
		public const int Nozzle = 5;	

		public const int Other = 6;

		public const int Wedge = 7;
	}
}
