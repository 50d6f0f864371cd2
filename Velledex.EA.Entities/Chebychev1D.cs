/*
 * Each setting lives in its own EAInt, and the public properties and the Freeze, Reset and Clear
 * calls only forward to all four of them, so a setting added later has to be wired into each of
 * those methods or it is left out of them.
 */
namespace Velledex.EA.Entities
{
    /// <summary>
    /// Settings of a one-dimensional Chebychev curve fit: the polynomial degree, the number of
    /// points generated from the reference equation, and the second degree and default value
    /// some fits use. Clear zeroes them but keeps the originals saved for Reset.
    /// </summary>
    public class Chebychev1D : IResetable
    {
        private readonly EAInt curDegree;
        private readonly EAInt curPoints;
        private readonly EAInt curSecondDegree;
        private readonly EAInt curDefaultValue;

        /// <summary>
        /// The parameterless form gives degree, points and second degree of 0.
        /// </summary>
        public Chebychev1D()
            : this(0, 0, 0)
        {
        }

        public Chebychev1D(int degree, int points, int secondDegree)
        {
            curDegree = new EAInt(degree);
            curPoints = new EAInt(points);
            curSecondDegree = new EAInt(secondDegree);
            // DefaultValue has no constructor argument and always starts at 0; it can only be
            // given through its setter.
            curDefaultValue = new EAInt(0);
        }

        public int Degree
        {
            get { return curDegree.Value; }
            set { curDegree.Value = value; }
        }

        public int Points
        {
            get { return curPoints.Value; }
            set { curPoints.Value = value; }
        }

        public int SecondDegree
        {
            get { return curSecondDegree.Value; }
            set { curSecondDegree.Value = value; }
        }

        public int DefaultValue
        {
            get { return curDefaultValue.Value; }
            set { curDefaultValue.Value = value; }
        }

        public bool ResetFlag
        {
            // The getter reports only the degree's flag while the setter writes all four, so it
            // stands for the whole group only while the four flags are kept equal.
            get { return curDegree.ResetFlag; }
            set
            {
                curDegree.ResetFlag = value;
                curPoints.ResetFlag = value;
                curSecondDegree.ResetFlag = value;
                curDefaultValue.ResetFlag = value;
            }
        }

        public void Freeze()
        {
            curDegree.Freeze();
            curPoints.Freeze();
            curSecondDegree.Freeze();
            curDefaultValue.Freeze();
        }

        /// <summary>
        /// Reset and Clear act on all four settings, DefaultValue included.
        /// </summary>
        public void Reset()
        {
            curDegree.Reset();
            curPoints.Reset();
            curSecondDegree.Reset();
            curDefaultValue.Reset();
        }

        public void Clear()
        {
            curDegree.Clear();
            curPoints.Clear();
            curSecondDegree.Clear();
            curDefaultValue.Clear();
        }
    }
}
