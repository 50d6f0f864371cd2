/*
 * Pairs each schedule label with an integer code through a shared suffix, so "Sch 120" goes with
 * sch120, 5. The codes run from 3 to 6 in label order.
 */
namespace Velledex.EA.Entities.PrimaryElementHelpers
{
    public static class PEMeterSchedule
    {
        #region meter schedule
        public const string schName_40 = "Sch 40";
        public const string schName_80 = "Sch 80";
        public const string schName_120 = "Sch 120";
        public const string schName_160 = "Sch 160";
        public const int sch40 = 3;
        public const int sch80 = 4;
        public const int sch120 = 5;
        public const int sch160 = 6;
        #endregion
    }
}
