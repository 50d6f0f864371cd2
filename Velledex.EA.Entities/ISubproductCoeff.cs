namespace Velledex.EA.Entities
{
    /// <summary>
    /// The intermediate data a coefficient set was generated from (fit points, normalisation
    /// vectors and factor), kept for the coefficient test lists. Vectors are held as objects and
    /// read back by casting to their array type.
    /// </summary>
    public interface ISubproductCoeff
    {
        object X { get; set; }
        object Y { get; set; }
        object P { get; set; }
        object T { get; set; }
        object C { get; set; }
        object Norp { get; set; }
        object Nort { get; set; }
        object Nortt { get; set; }
        double Kf { get; set; }
    }
}
