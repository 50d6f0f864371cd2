/*
 * Returns bindable ScheduleMeterInfo rows from a fixed table, keyed by primary element ID and
 * nominal line size. Build appends each matching row to a new BindingList, and
 * GetScheduleMeterInfo rebuilds that list on every call and picks one row from it by meter
 * schedule. An ID or size outside the table gives an empty list, and the lookup then returns null.
 */
using System.ComponentModel;
using Velledex.EA.Entities.PrimaryElementHelpers;

namespace Velledex.EA.Entities {
	public static class ScheduleBuilder {

		public static IBindingList Build(PrimaryElementID peId, int nominalLineSize) {
			IBindingList ret = new BindingList<ScheduleMeterInfo>();
			// The wedge meter accepts sizes 2, 3, 4, 6 and 8, with two rows each (Sch 40 and Sch
			// 80).
			if (peId == PrimaryElementID.WedgeMeter9195) {
				switch (nominalLineSize) {
					case 2:
						// nominalLineSize is copied into every row, so each row records which size
						// produced it.
						ret.Add(new ScheduleMeterInfo(2.102, 53.39, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(1.983, 50.36, nominalLineSize, 4, "Sch 80"));
						break;
					case 3:
						ret.Add(new ScheduleMeterInfo(3.114, 79.09, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(2.958, 75.13, nominalLineSize, 4, "Sch 80"));
						break;
					case 4:
						ret.Add(new ScheduleMeterInfo(4.075, 103.5, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(3.89, 98.8, nominalLineSize, 4, "Sch 80"));
						break;
					case 6:
						ret.Add(new ScheduleMeterInfo(6.127, 155.62, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(5.846, 148.48, nominalLineSize, 4, "Sch 80"));
						break;
					case 8:
						ret.Add(new ScheduleMeterInfo(8.049, 204.44, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(7.72, 196.08, nominalLineSize, 4, "Sch 80"));
						break;
				}
			}
			else if (peId == PrimaryElementID.ProcessMeter9295StandardBeta || 
				peId == PrimaryElementID.ProcessMeter9295CustomBeta ) {
				// The 9295 sizes here are 4, 5, 6, 8, 9, 10 and 11, the same numbers used as the
				// third value of the 9295 entries in LineSizesBuilder.
				switch (nominalLineSize) {
					case 4:
						ret.Add(new ScheduleMeterInfo(2.067, 52.5, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(1.939, 49.25, nominalLineSize, 4, "Sch 80"));
						// Sizes 4 and 5 skip from schedule code 4 straight to 6, so there is no
						// Sch 120 row for them.
						ret.Add(new ScheduleMeterInfo(1.687, 42.85, nominalLineSize, 6, "Sch 160"));
						break;
					case 5:
						ret.Add(new ScheduleMeterInfo(3.068, 77.93, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(2.9, 73.66, nominalLineSize, 4, "Sch 80"));
						ret.Add(new ScheduleMeterInfo(2.624, 66.65, nominalLineSize, 6, "Sch 160"));
						break;
					case 6:
						ret.Add(new ScheduleMeterInfo(4.026, 102.26, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(3.826, 97.18, nominalLineSize, 4, "Sch 80"));
						// Only sizes 6 and 8 have four rows, adding Sch 120.
						ret.Add(new ScheduleMeterInfo(3.624, 92.05, nominalLineSize, 5, "Sch 120"));
						ret.Add(new ScheduleMeterInfo(3.438, 87.33, nominalLineSize, 6, "Sch 160"));
						break;
					case 8:
						ret.Add(new ScheduleMeterInfo(6.065, 154.05, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(5.761, 146.33, nominalLineSize, 4, "Sch 80"));
						ret.Add(new ScheduleMeterInfo(5.501, 139.73, nominalLineSize, 5, "Sch 120"));
						ret.Add(new ScheduleMeterInfo(5.189, 131.8, nominalLineSize, 6, "Sch 160"));
						break;
					// Sizes 9 to 11 offer only Sch 40 and Sch 80.
					case 9:
						ret.Add(new ScheduleMeterInfo(7.981, 202.72, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(7.625, 193.67, nominalLineSize, 4, "Sch 80"));
						break;
					case 10:
						ret.Add(new ScheduleMeterInfo(10.02, 254.51, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(9.562, 242.87, nominalLineSize, 4, "Sch 80"));
						break;
					case 11:
						ret.Add(new ScheduleMeterInfo(11.938, 303.23, nominalLineSize, 3, "Sch 40"));
						ret.Add(new ScheduleMeterInfo(11.374, 288.9, nominalLineSize, 4, "Sch 80"));
						break;
				}
			}
			return ret;
		}

		public static ScheduleMeterInfo GetScheduleMeterInfo(PrimaryElementID peId, int nominalLineSize, int scheduleMeter) {
			ScheduleMeterInfo ret = null;
			
			IBindingList blist = Build(peId, nominalLineSize);
			// There is no break, so the last row whose MeterSchedule matches wins; no match
			// returns null.
			foreach (ScheduleMeterInfo li in blist) {
				if (li.MeterSchedule == scheduleMeter)
					ret = li;
			}
			return ret;
		} 
	}
}
