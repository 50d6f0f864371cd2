/*
 * Builds bindable lists of fixed LineSizeInfo entries for one primary element kind, and looks a
 * single entry up by nominal line size. Build creates an empty BindingList, picks a private filler
 * by element ID, and the filler appends constant entries in ascending order. GetLineSizeInfo calls
 * Build again on every lookup and scans the fresh list, so nothing is cached or shared between
 * calls.
 */
using System.ComponentModel;

namespace Velledex.EA.Entities {
	public static class LineSizesBuilder {
		public static IBindingList Build(PrimaryElementHelpers.PrimaryElementID peId) {
			// The list is typed to LineSizeInfo even though it is handed out as IBindingList, so
			// adding any other type through the interface fails at run time.
			IBindingList ret = new BindingList<LineSizeInfo>();

			switch (peId) {
				case PrimaryElementHelpers.PrimaryElementID.Annubar405A:
					BuildLineSizeAnnubar405A(ret);
					break;
				case PrimaryElementHelpers.PrimaryElementID.ConditioningOrifice405C:
					BuildLineSizeConditioningOrifice405C(ret);
					break;
				case PrimaryElementHelpers.PrimaryElementID.Orifice405PLarger2InchLineSize:
					BuildLineSizeOrifice405PLarger2Inch(ret);
					break;
				case PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta:
					BuildLineSizeProcessMeter9295StandardBeta(ret);
					break;
				case PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295CustomBeta:
					BuildLineSizeProcessMeter9295CustomBeta(ret);
					break; 
				case PrimaryElementHelpers.PrimaryElementID.Annubar585:
					// Annubar585, like any ID not named in this switch, gets an empty list.
					break;
			}

			return ret;
		}	

		private static void BuildLineSizeProcessMeter9295CustomBeta(IBindingList list) {
			list.Add(new LineSizeInfo(2, 50, 4));
			list.Add(new LineSizeInfo(3, 80, 5));
			list.Add(new LineSizeInfo(4, 100, 6));
			list.Add(new LineSizeInfo(6, 150, 8));
			list.Add(new LineSizeInfo(8, 200, 9));
			list.Add(new LineSizeInfo(10, 250, 10));
			list.Add(new LineSizeInfo(12, 300, 11));
			// This extra entry is the only difference from the standard-beta list below.
			list.Add(new LineSizeInfo(-1, -1, 0));
		} 

		private static void BuildLineSizeProcessMeter9295StandardBeta(IBindingList list) {
			list.Add(new LineSizeInfo(2, 50, 4));
			list.Add(new LineSizeInfo(3, 80, 5));
			list.Add(new LineSizeInfo(4, 100, 6));
			list.Add(new LineSizeInfo(6, 150, 8));
			list.Add(new LineSizeInfo(8, 200, 9));
			list.Add(new LineSizeInfo(10, 250, 10));
			list.Add(new LineSizeInfo(12, 300, 11));
		} 

		/// <summary>
		/// Ten entries, and the only list here that starts below 2.
		/// </summary>
		private static void BuildLineSizeOrifice405PLarger2Inch(IBindingList list) {
			list.Add(new LineSizeInfo(0.5, 15, 1));
			list.Add(new LineSizeInfo(1, 25, 2));
			list.Add(new LineSizeInfo(1.5, 40, 3));
			list.Add(new LineSizeInfo(2, 50, 4));
			list.Add(new LineSizeInfo(3, 80, 5));
			list.Add(new LineSizeInfo(4, 100, 6));
			list.Add(new LineSizeInfo(6, 150, 8));
			list.Add(new LineSizeInfo(8, 200, 9));
			list.Add(new LineSizeInfo(10, 250, 10));
			list.Add(new LineSizeInfo(12, 300, 11));
		}

		private static void BuildLineSizeConditioningOrifice405C(IBindingList list) {
			list.Add(new LineSizeInfo(2, 50, 4));
			list.Add(new LineSizeInfo(3, 80, 5));
			list.Add(new LineSizeInfo(4, 100, 6));
			list.Add(new LineSizeInfo(6, 150, 8));
			list.Add(new LineSizeInfo(8, 200, 9));
			list.Add(new LineSizeInfo(10, 250, 10));
			list.Add(new LineSizeInfo(12, 300, 11));
		}

		/// <summary>
		/// Stops after five entries, at 8.
		/// </summary>
		private static void BuildLineSizeAnnubar405A(IBindingList list) {
			list.Add(new LineSizeInfo(2, 50, 4));
			list.Add(new LineSizeInfo(3, 80, 5));
			list.Add(new LineSizeInfo(4, 100, 6));
			list.Add(new LineSizeInfo(6, 150, 8));
			list.Add(new LineSizeInfo(8, 200, 9));
		}

		public static LineSizeInfo GetLineSizeInfo(PrimaryElementHelpers.PrimaryElementID peId, int nominalLineSize) {
			LineSizeInfo ret = null;
			// Only the two 9295 process meter IDs are searched; every other ID returns null
			// without building a list.
			if (peId == PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta ||
				peId == PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295CustomBeta) {
				IBindingList blist = Build(peId);
				// There is no break, so if several entries match, the last one in list order is
				// returned; no match leaves null.
				foreach (LineSizeInfo li in blist)
					if (li.XMLEnumeration == nominalLineSize)
						ret = li;
			}
			return ret;
		}
	}
}
