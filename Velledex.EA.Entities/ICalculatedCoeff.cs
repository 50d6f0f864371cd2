namespace Velledex.EA.Entities
{
    /// <summary>
    /// Curve-fit coefficients generated for one fluid or primary element property, as they are
    /// sent to the device: up to three coefficient vectors, their orders, lower limits and
    /// normalisation factor. Every set also keeps the data it was generated from.
    /// </summary>
    public interface ICalculatedCoeff : ISubproductCoeff
    {
        double[] Coeff1 { get; set; }
        double[] Coeff2 { get; set; }
        double[] Coeff3 { get; set; }
        double MinValue1 { get; set; }
        double MinValue2 { get; set; }
        double NormFactor { get; set; }
        int PolyOrder1 { get; set; }
        int PolyOrder2 { get; set; }
    }
}
