/*
 * Holds one fixed pressure and temperature range, as minimum and maximum pairs, as built by the
 * gas ranger's per-fluid table.
 */
namespace Velledex.EA.FlowAppLogic
{
    internal class SuggestedOperatingRanges
    {
        internal double Pmin;
        internal double Pmax;
        internal double Tmin;
        internal double Tmax;

        internal SuggestedOperatingRanges(double pmin, double pmax, double tmin, double tmax)
        {
            Pmin = pmin;
            Tmin = tmin;
            Pmax = pmax;
            Tmax = tmax;
        }
    }
}
