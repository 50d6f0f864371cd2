namespace Velledex.EA.Entities
{
    /// <summary>
    /// AGA8 binary interaction parameters of a pair of components. A pair the repository does
    /// not list gets the neutral value 1 for each.
    /// </summary>
    public class BinaryInteractionParameter
    {
        public BinaryInteractionParameter()
            : this(1.0, 1.0, 1.0, 1.0)
        {
        }

        public BinaryInteractionParameter(double eij, double uij, double kij, double gij)
        {
            Eij = eij;
            Uij = uij;
            Kij = kij;
            Gij = gij;
        }

        public double Eij { get; private set; }
        public double Uij { get; private set; }
        public double Kij { get; private set; }
        public double Gij { get; private set; }
    }
}
