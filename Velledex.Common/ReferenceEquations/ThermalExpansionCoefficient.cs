using System;

namespace Velledex.Common.ReferenceEquations
{
    public class ThermalExpansionCoefficient
    {
        private Double[] _coeffs;

        /// <summary>
        /// coeffs[0] is the intercept
        /// coeffs[1] is the coefficient of temperature, coeffs[2] is the coefficient of temperature^2 etc.
        /// </summary>
        public Double[] Coefficients
        {
            get { return _coeffs; }
            set { _coeffs = value; }
        }
        public ThermalExpansionCoefficient(Double[] coeffs)
        {
            _coeffs = coeffs;
        }

        /// <summary>
        /// Polynomial in t with the coefficients in ascending powers. An empty array gives 0, and a
        /// null array throws.
        /// </summary>
        public Double Calculate(Double t)
        {
            Double a = 0;
            for (int i = 0; i < _coeffs.Length; i++)
            {
                a += _coeffs[i] * Math.Pow(t, i);
            }
            return a;
        }
    }


}
