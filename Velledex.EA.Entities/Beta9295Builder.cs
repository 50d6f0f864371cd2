/*
 * Supplies fixed tables of Beta9295Info rows, keyed by a nominal line size and a meter schedule.
 * Build picks a per-size helper by line size, and that helper picks a block of hard-coded rows by
 * schedule and appends them to a new list. The returned list is never null but can be empty.
 * GetBetaSize sits on top of Build: it rebuilds the table on every call and scans it for one row.
 * The class keeps no fields, so calls share no state and may come in any order.
 */
namespace Velledex.EA.Entities
{
    using System.ComponentModel;

    public static class Beta9295Builder
    {
        /// <summary>
        /// Only line sizes 4, 5, 6, 8, 9, 10 and 11 have tables. Any other value, such as 7 or 12,
        /// falls to the default branch, and the empty list comes back unchanged. The line size and
        /// schedule are passed down unchanged, so every row is built with the same pair of keys it
        /// was requested with.
        /// </summary>
        public static IBindingList Build(int nominalLineSize, int meterSchedule)
        {
            // A fresh list is created on each call, so a caller may add or remove rows without
            // affecting what later calls return.
            IBindingList list = new BindingList<Beta9295Info>();

            switch (nominalLineSize)
            {
                // Each helper only appends to the list passed in and returns nothing, so the list
                // created above is the one returned.
                case 4:
                    BuildLineSize4(nominalLineSize, meterSchedule, list);
                    break;

                case 5:
                    BuildLineSize5(nominalLineSize, meterSchedule, list);
                    break;

                case 6:
                    BuildLineSize6(nominalLineSize, meterSchedule, list);
                    break;

                case 8:
                    BuildLineSize8(nominalLineSize, meterSchedule, list);
                    break;

                case 9:
                    BuildLineSize9(nominalLineSize, meterSchedule, list);
                    break;

                case 10:
                    BuildLineSize10(nominalLineSize, meterSchedule, list);
                    break;

                case 11:
                    BuildLineSize11(nominalLineSize, meterSchedule, list);
                    break;

                default:
                    break;
            }  

            return list;
        }

        /// <summary>
        /// Schedules 3 and 4 each append three rows, built with the ints 7, 9 and 12 and the
        /// strings "0.40", "0.50" and "0.65". Any other schedule leaves the list empty.
        /// </summary>
        private static void BuildLineSize11(int nominalLineSize, int meterSchedule, IBindingList list)
        {
            switch (meterSchedule)
            {
                case 3:
                    list.Add(new Beta9295Info(4.775, 121.29, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(5.969, 151.61, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(7.760, 197.100, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 4:
                    list.Add(new Beta9295Info(4.550, 115.57, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(5.687, 144.45, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(7.393, 187.780, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Same layout as size 11: three rows for schedule 3 or 4, and nothing for any other
        /// schedule.
        /// </summary>
        private static void BuildLineSize10(int nominalLineSize, int meterSchedule, IBindingList list)
        {
            switch (meterSchedule)
            {
                case 3:
                    list.Add(new Beta9295Info(4.008, 101.8, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(5.01, 127.25, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(6.513, 165.430, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 4:
                    list.Add(new Beta9295Info(3.825, 97.160, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(4.781, 121.430, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(6.215, 157.86, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Same layout as sizes 10 and 11: three rows for schedule 3 or 4, and nothing otherwise.
        /// </summary>
        private static void BuildLineSize9(int nominalLineSize, int meterSchedule, IBindingList list)
        {
            switch (meterSchedule)
            {
                case 3:
                    list.Add(new Beta9295Info(3.192, 81.080, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(3.991, 101.370, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(5.188, 131.780, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 4:
                    list.Add(new Beta9295Info(3.05, 77.470, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(3.813, 96.850, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(4.956, 125.880, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike sizes 9 to 11, this size also has rows for schedules 5 and 6, so four schedules
        /// are filled. For the same int, the first value falls as the schedule rises. For 7, it
        /// goes 2.426, 2.304, 2.200 and 2.075 across schedules 3 to 6.
        /// </summary>
        private static void BuildLineSize8(int nominalLineSize, int meterSchedule, IBindingList list)
        {
            switch (meterSchedule)
            {
                case 3:
                    list.Add(new Beta9295Info(2.426, 61.620, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(3.033, 77.040, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(3.942, 100.130, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 4:
                    list.Add(new Beta9295Info(2.304, 58.520, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(2.881, 73.180, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(3.745, 95.120, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 5:
                    list.Add(new Beta9295Info(2.200, 55.880, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(2.751, 69.880, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(3.576, 90.830, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 6:
                    list.Add(new Beta9295Info(2.075, 52.710, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(2.594, 65.89, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(3.372, 85.65, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;
                
                default:
                    break;
            }
        }

        /// <summary>
        /// Like size 8, this size fills all four schedules from 3 to 6 with three rows each. Any
        /// other schedule adds nothing.
        /// </summary>
        private static void BuildLineSize6(int nominalLineSize, int meterSchedule, IBindingList list)
        {
            switch (meterSchedule)
            {
                case 3:
                    list.Add(new Beta9295Info(1.61, 40.89, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(2.013, 51.13, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(2.617, 66.470, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 4:
                    list.Add(new Beta9295Info(1.53, 38.86, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(1.913, 48.59, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(2.487, 63.17, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 5:
                    list.Add(new Beta9295Info(1.450, 36.830, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(1.812, 46.020, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(2.356, 59.84, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 6:
                    list.Add(new Beta9295Info(1.375, 34.930, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(1.719, 43.66, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(2.235, 56.770, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Schedule 5 has its own case, but it adds no rows, so Build(5, 5) returns an empty list,
        /// the same as an unknown schedule. Schedules 3, 4 and 6 add three rows each.
        /// </summary>
        private static void BuildLineSize5(int nominalLineSize, int meterSchedule, IBindingList list)
        {
            switch (meterSchedule)
            {
                case 3:
                    list.Add(new Beta9295Info(1.227, 31.17, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(1.534, 38.96, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(1.994, 50.65, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 4:
                    list.Add(new Beta9295Info(1.16, 29.46, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(1.45, 36.83, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(1.885, 47.88, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                case 5:
                    break;

                case 6:
                    list.Add(new Beta9295Info(1.05, 26.67, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(1.312, 33.32, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(1.706, 43.33, nominalLineSize, meterSchedule, 12, "0.65"));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// This is the only table whose third row is built with 11 and "0.60" instead of 12 and
        /// "0.65". As with size 5, schedule 5 adds no rows, while schedules 3, 4 and 6 add three
        /// rows each.
        /// </summary>
        private static void BuildLineSize4(int nominalLineSize, int meterSchedule, IBindingList list)
        {
            switch (meterSchedule)
            {
                case 3:
                    list.Add(new Beta9295Info(0.827, 21.01, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(1.034, 26.26, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(1.24, 31.5, nominalLineSize, meterSchedule, 11, "0.60"));
                    break;

                case 4:
                    list.Add(new Beta9295Info(0.776, 19.71, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(0.97, 24.64, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(1.163, 29.54, nominalLineSize, meterSchedule, 11, "0.60"));
                    break;

                case 5:
                    break;

                case 6:
                    list.Add(new Beta9295Info(0.675, 17.15, nominalLineSize, meterSchedule, 7, "0.40"));
                    list.Add(new Beta9295Info(0.844, 21.44, nominalLineSize, meterSchedule, 9, "0.50"));
                    list.Add(new Beta9295Info(1.012, 25.7, nominalLineSize, meterSchedule, 11, "0.60"));
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the whole table for the given line size and schedule, then compares each row's
        /// BetaSize with betaSize. Returns null when no row matches, and that includes the case
        /// where Build gave back an empty list for an unknown size or schedule. The loop has no
        /// break, so every row is checked, and if several rows shared a BetaSize, the last one in
        /// list order would be returned.
        /// </summary>
        public static Beta9295Info GetBetaSize(int nominalLineSize, int meterSchedule, int betaSize)
        {
            Beta9295Info info = null;

            IBindingList list = Build(nominalLineSize, meterSchedule);

            // The foreach casts each element to Beta9295Info. Build adds only that type.
            foreach (Beta9295Info i in list)
            {
                if (i.BetaSize == betaSize)
                    info = i;
            }

            return info;
        }

    }
}
