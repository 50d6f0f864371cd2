using Velledex.EA.Entities;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Coefficients of a plain polynomial fit (Coeff1 = the coefficients) as kept on the fluid or primary element and sent to the
    /// transmitter, with the sampled data they were fitted to.
    /// </summary>
    public class ConventionalCoefficients : ICalculatedCoeff, ISubproductCoeff
    {
        public double[] Coeff1 { get; set; }
        public double[] Coeff2 { get; set; }
        public double[] Coeff3 { get; set; }
        public double MinValue1 { get; set; }
        public double MinValue2 { get; set; }
        public double NormFactor { get; set; }
        public int PolyOrder1 { get; set; }
        public int PolyOrder2 { get; set; }

        public object X { get; set; }
        public object Y { get; set; }
        public object P { get; set; }
        public object T { get; set; }
        public object C { get; set; }
        public object Norp { get; set; }
        public object Nort { get; set; }
        public object Nortt { get; set; }
        public double Kf { get; set; }
    }
}
