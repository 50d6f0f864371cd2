/*
 * Holds a material's name and id, plus an array of coefficients set through SetTec and read
 * through GetTec.
 */
namespace Velledex.EA.Entities
{
    public class Material
    {
        private string name;
        private int id;
        private double[] tecCoeffs;

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Stores the array reference itself, not a copy, and returns its first element. A null
        /// array throws; an empty array throws after the field has already been replaced.
        /// </summary>
        public double SetTec(double[] tec)
        {
            this.tecCoeffs = tec;

            return tec[0];
        }

        public double[] GetTec()
        {
            return this.tecCoeffs;
        }
    }
}
