
/*
 * Holds each line size twice, once as an inch value and once as a millimeter value, and the
 * matching suffixes tie each inch constant to its millimeter partner.
 */
namespace Velledex.EA.Entities.PrimaryElementHelpers
{
    #region line_size
    public static class PELineSize
    {
        #region line_size

        #region inch
        public const double lineSize0_5 = 0.5;
        public const double lineSize1 = 1d;
        public const double lineSize1_5 = 1.5;
        public const double lineSize2 = 2;
        public const double lineSize3 = 3;
        public const double lineSize4 = 4;
        public const double lineSize6 = 6;
        public const double lineSize8 = 8;
        public const double lineSize10 = 10;
        public const double lineSize12 = 12;
        #endregion

        #region millimeter
        /// <summary>
        /// These suffixes name the inch size, not the value: lineSizeMM2 is 50 and lineSizeMM0_5 is
        /// 15, so they pair by suffix with lineSize2 and lineSize0_5.
        /// </summary>
        public const double lineSizeMM0_5 = 15;
        public const double lineSizeMM1 = 25;
        public const double lineSizeMM1_5 = 40;
        public const double lineSizeMM2 = 50;
        public const double lineSizeMM3 = 80;
        public const double lineSizeMM4 = 100;
        public const double lineSizeMM6 = 150;
        public const double lineSizeMM8 = 200;
        public const double lineSizeMM10 = 250;
        public const double lineSizeMM12 = 300;
        #endregion

        #endregion
    }
    #endregion
}
