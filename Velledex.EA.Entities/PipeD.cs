namespace Velledex.EA.Entities
{
    /// <summary>
    /// Curve-fit settings of the pipe diameter correction (thermal expansion of the pipe) and the
    /// name of the equation it is generated from.
    /// </summary>
    public class PipeD
    {
        private readonly Conventional curParams;
        private readonly EAString curEquationName;

        public PipeD()
        {
            curParams = new Conventional();
            curEquationName = new EAString("");
        }

        public int Points
        {
            get { return curParams.Points; }
            set { curParams.Points = value; }
        }

        public int Degree
        {
            get { return curParams.Degree; }
            set { curParams.Degree = value; }
        }

        public double Increment
        {
            get { return curParams.Increment; }
            set { curParams.Increment = value; }
        }

        public string EquationName
        {
            get { return curEquationName.Value; }
            set { curEquationName.Value = value; }
        }

        /// <summary>
        /// Clears the equation name and the fit settings, but not the originals saved for Reset.
        /// </summary>
        public void Clear()
        {
            curEquationName.Clear();
            curParams.Clear();
        }
    }
}
