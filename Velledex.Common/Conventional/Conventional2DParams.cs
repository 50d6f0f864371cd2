namespace Velledex.Common.Conventional
{
    /// <summary>
    /// A polynomial fit of pressure and temperature: NP by NT grid points, and NPOver by NTOver
    /// terms (the grid size when zero).
    /// </summary>
    public class Conventional2DParams : IConventionalParams
    {
        public Conventional2DParams(int np, int nt, int npOver, int ntOver, ConventionalPreparerType eqType)
        {
            N1 = np;
            NT = nt;
            NPOver = npOver;
            NTOver = ntOver;
            EqType = eqType;
        }

        /// <summary>
        /// Pressure grid points.
        /// </summary>
        public int N1 { get; set; }

        public int NT { get; set; }

        public int NPOver { get; set; }

        public int NTOver { get; set; }

        public ConventionalPreparerType EqType { get; set; }
    }
}
