/*
 * Pairs each beta ratio label with an integer code through a shared suffix, so betaName60 "0.60"
 * goes with betaSize60, 11. The codes 7, 9, 11 and 12 are not evenly spaced.
 */
namespace Velledex.EA.Entities.PrimaryElementHelpers
{
    public static class PEBetaSize
    {
        #region beta names
        public const string betaName40 = "0.40";
        public const string betaName50 = "0.50";
        public const string betaName60 = "0.60";
        public const string betaName65 = "0.65";
        #endregion

        #region beta sizes
        public const int betaSize40 = 7;
        public const int betaSize50 = 9;
        public const int betaSize60 = 11;
        public const int betaSize65 = 12;
        #endregion

    }
}
