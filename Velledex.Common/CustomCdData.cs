/*
 * Holds a table of Rn and Cd pairs sorted by Rn and records the smallest and largest Rn after
 * sorting.
 */
namespace Velledex.Common
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    public class CustomCdData
    {
        #region Members
        public RnCdPair[] RnCd;

        public readonly double RnMin;
        public readonly double RnMax;
        #endregion

        #region Constructors & Destructor
        /// <summary>
        /// Keeps the caller's array rather than a copy and sorts it in place, so the caller sees it
        /// reordered. An empty array throws at RnCd[0], and RnMin and RnMax stay fixed even if RnCd
        /// is later replaced.
        /// </summary>
        public CustomCdData(RnCdPair[] calibratedRnCd)
        {
            RnCd = calibratedRnCd;
            SortBasedOnRn();
            RnMin = RnCd[0].Rn;
            RnMax = RnCd[RnCd.Length - 1].Rn;
        }
        #endregion

        private void SortBasedOnRn()
        {
            Array.Sort(RnCd, delegate(RnCdPair data1, RnCdPair data2)
            {
                // Rounds the Rn difference to an int, so pairs less than half apart compare equal:
                // 100.2 against 100.6 gives round(-0.4) = 0.
                return (int)Math.Round(data1.Rn - data2.Rn);
            });
        }

        #region Inner Classes

        /// <summary>
        /// Processing RN-CD.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", MessageId = "Velledex.Common")]
        public class RnCdPair
        {
            #region Members
            // ReSharper disable ConvertToConstant.Local
            public double Rn; // Reynolds Number
            public double Cd; // Coefficient of drag
            #endregion

            public RnCdPair(double Rn, double Cd)
            {
                this.Rn = Rn;
                this.Cd = Cd;
            }

            // ReSharper restore ConvertToConstant.Local
        }
        #endregion
    }
}
