/*
 * Gathers the settings of the three fit kinds a fluid property may use and passes each state
 * operation down to them. PolynomialParams owns one Chebychev1D and two separate Points2D objects.
 * Points2D owns four EAInt counts. ResetFlag, Freeze, Reset and Clear on the outer class call the
 * same member on each of the three groups. The two Points2D groups then call it on each of their
 * four counts, so one call reaches every stored value.
 */
namespace Velledex.EA.Entities
{
    /// <summary>
    /// Curve-fit settings of a fluid property: a one-dimensional Chebychev fit, a two-dimensional
    /// Chebychev fit and a two-dimensional conventional fit, whichever the property's equation
    /// uses.
    /// </summary>
    public class PolynomialParams : IResetable
    {
        /// <summary>
        /// Point counts of a two-dimensional fit over pressure and temperature; the Over counts
        /// apply above the critical region.
        /// </summary>
        public class Points2D : IResetable
        {
            /// <summary>
            /// Each count is its own EAInt starting at 0. An Over count is stored apart from its
            /// base count, so setting PressurePoints leaves PressurePointsOver unchanged.
            /// </summary>
            private readonly EAInt curPressurePoints = new EAInt(0);
            private readonly EAInt curPressurePointsOver = new EAInt(0);
            private readonly EAInt curTemperaturePoints = new EAInt(0);
            private readonly EAInt curTemperaturePointsOver = new EAInt(0);

            public int PressurePoints
            {
                get { return curPressurePoints.Value; }
                set { curPressurePoints.Value = value; }
            }

            public int PressurePointsOver
            {
                get { return curPressurePointsOver.Value; }
                set { curPressurePointsOver.Value = value; }
            }

            public int TemperaturePoints
            {
                get { return curTemperaturePoints.Value; }
                set { curTemperaturePoints.Value = value; }
            }

            public int TemperaturePointsOver
            {
                get { return curTemperaturePointsOver.Value; }
                set { curTemperaturePointsOver.Value = value; }
            }

            /// <summary>
            /// The getter reads only the pressure count's flag, while the setter writes all four.
            /// The value read therefore stands for the group only while the flags are changed
            /// through this setter.
            /// </summary>
            public bool ResetFlag
            {
                get { return curPressurePoints.ResetFlag; }
                set
                {
                    curPressurePoints.ResetFlag = value;
                    curPressurePointsOver.ResetFlag = value;
                    curTemperaturePoints.ResetFlag = value;
                    curTemperaturePointsOver.ResetFlag = value;
                }
            }

            public void Freeze()
            {
                curPressurePoints.Freeze();
                curPressurePointsOver.Freeze();
                curTemperaturePoints.Freeze();
                curTemperaturePointsOver.Freeze();
            }

            public void Reset()
            {
                curPressurePoints.Reset();
                curPressurePointsOver.Reset();
                curTemperaturePoints.Reset();
                curTemperaturePointsOver.Reset();
            }

            public void Clear()
            {
                curPressurePoints.Clear();
                curPressurePointsOver.Clear();
                curTemperaturePoints.Clear();
                curTemperaturePointsOver.Clear();
            }
        }

        /// <summary>
        /// The fields are readonly and the properties hand out these same instances, so callers
        /// edit the fits in place. Cheb2D and Conventional2D are distinct objects, so counts set on
        /// one fit never show on the other.
        /// </summary>
        private readonly Chebychev1D cheb1D = new Chebychev1D();
        private readonly Points2D cheb2D = new Points2D();
        private readonly Points2D conventional2D = new Points2D();

        public Chebychev1D Cheb1D
        {
            get { return cheb1D; }
        }

        public Points2D Cheb2D
        {
            get { return cheb2D; }
        }

        public Points2D Conventional2D
        {
            get { return conventional2D; }
        }

        /// <summary>
        /// As in Points2D, the getter reports only the first group's flag (cheb1D), and the setter
        /// pushes the value into all three groups.
        /// </summary>
        public bool ResetFlag
        {
            get { return cheb1D.ResetFlag; }
            set
            {
                cheb1D.ResetFlag = value;
                cheb2D.ResetFlag = value;
                conventional2D.ResetFlag = value;
            }
        }

        /// <summary>
        /// Freeze, Reset and Clear visit the groups in the same order, cheb1D then cheb2D then
        /// conventional2D.
        /// </summary>
        public void Freeze()
        {
            cheb1D.Freeze();
            cheb2D.Freeze();
            conventional2D.Freeze();
        }

        public void Reset()
        {
            cheb1D.Reset();
            cheb2D.Reset();
            conventional2D.Reset();
        }

        public void Clear()
        {
            cheb1D.Clear();
            cheb2D.Clear();
            conventional2D.Clear();
        }
    }
}
