namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Size of a one-dimensional Chebychev fit: the number of polynomial terms (Degree) and the
    /// number of points the fitted function is sampled at.
    /// </summary>
    public class Chebychev1DParams : IChebychevParams
    {
        public Chebychev1DParams(int degree, int points, ChebychevPreparerType eqType)
        {
            Degree = degree;
            Points = points;
            EqType = eqType;
        }

        /// <summary>
        /// Number of polynomial terms; the polynomial order is one less.
        /// </summary>
        public int Degree { get; set; }

        /// <summary>
        /// Number of sample points; at least Degree.
        /// </summary>
        public int Points { get; set; }

        public ChebychevPreparerType EqType { get; set; }

        /// <summary>
        /// Same as Degree, the term count along the only axis.
        /// </summary>
        public int NT
        {
            get { return Degree; }
            set { Degree = value; }
        }
    }
}
