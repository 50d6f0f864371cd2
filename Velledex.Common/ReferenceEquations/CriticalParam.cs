/*
 * Plain holder for the four public doubles Tc, Pc, Vc and Zc, set together by the four-argument
 * constructor or left at zero otherwise.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class CriticalParam
    {
        public double Tc;
        public double Pc;
        public double Vc;
        public double Zc;
        public CriticalParam() { }

        public CriticalParam(double tc, double pc, double vc, double zc)
        {
            Tc = tc;
            Pc = pc;
            Vc = vc;
            Zc = zc;
        }
    }
}
