/*
 * Plain holder for ten public double coefficients with no logic; its constructor assigns none, so
 * each stays zero until set.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class EquationOfStateParam
    {
        public double an;
        public double bn;
        public double cn;
        public double kn;
        public double un;
        public double gn;
        public double qn;
        public double fn;
        public double sn;
        public double wn;
        public EquationOfStateParam() { }
    }
}
