namespace Velledex.Common.Conventional
{
    /// <summary>
    /// A polynomial fit of one argument: the polynomial degree, the number of sample points and
    /// the step between them.
    /// </summary>
    public class Conventional1DParams : IConventionalParams
    {
        public Conventional1DParams(int degree, int points, double increment, ConventionalPreparerType eqType)
        {
            N1 = degree;
            Points = points;
            Increment = increment;
            EqType = eqType;
        }

        /// <summary>
        /// Polynomial degree; the fit has one more coefficient.
        /// </summary>
        public int N1 { get; set; }

        public int Points { get; set; }

        public double Increment { get; set; }

        public ConventionalPreparerType EqType { get; set; }
    }
}
