namespace Velledex.EA.Entities
{
    /// <summary>
    /// Settings of a conventional polynomial curve fit: the degree, the number of points
    /// generated from the reference equation and the step of the x-parameter. Clear zeroes them
    /// but keeps the originals saved for Reset.
    /// </summary>
    public class Conventional : IResetable
    {
        private readonly EAInt curDegree;
        private readonly EAInt curPoints;
        private readonly EADouble curIncrement;

        public Conventional()
            : this(0, 0, 0.0)
        {
        }

        public Conventional(int degree, int points, double increment)
        {
            curDegree = new EAInt(degree);
            curPoints = new EAInt(points);
            curIncrement = new EADouble(increment);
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

        public double Increment
        {
            get { return curIncrement.Value; }
            set { curIncrement.Value = value; }
        }

        public bool ResetFlag
        {
            get { return curDegree.ResetFlag; }
            set
            {
                curDegree.ResetFlag = value;
                curPoints.ResetFlag = value;
                curIncrement.ResetFlag = value;
            }
        }

        public void Freeze()
        {
            curDegree.Freeze();
            curPoints.Freeze();
            curIncrement.Freeze();
        }

        public void Reset()
        {
            curDegree.Reset();
            curPoints.Reset();
            curIncrement.Reset();
        }

        public void Clear()
        {
            curDegree.Clear();
            curPoints.Clear();
            curIncrement.Clear();
        }
    }
}
