namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Size of a pressure by temperature Chebychev fit. NP and NT are the grid points along each
    /// axis. When NPOver and NTOver are set they are the term counts of a least-squares fit on
    /// that grid; when they are zero the fit has as many terms as points and passes through them.
    /// </summary>
    public class Chebychev2DParams : IChebychevParams
    {
        public Chebychev2DParams()
        {
        }

        public Chebychev2DParams(int np, int nt, int npOver, int ntOver, ChebychevPreparerType eqType)
        {
            NP = np;
            NT = nt;
            NPOver = npOver;
            NTOver = ntOver;
            EqType = eqType;
        }

        public int NP { get; set; }

        public int NT { get; set; }

        public int NPOver { get; set; }

        public int NTOver { get; set; }

        public ChebychevPreparerType EqType { get; set; }
    }
}
