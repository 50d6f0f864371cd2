using System;

namespace Velledex.Common.Chebychev
{
    /// <summary>
    /// Evaluates a fitted Chebychev series in a transformed argument s. Each Evaluate call
    /// overwrites s, t and y, so one instance must not be shared across threads.
    /// </summary>
    public class Chebychev1DInterpolator
    {
        // chebychev polynomials coefficients
        private readonly double[] c;
        // chebychev polynomials T2 argument coefficients
        private readonly double[] ct;
        
        // T2 argument
        private double s;
        // correlation values through T2 regression polynomial (sum of t_i*c_i; i=0...degree)
        private double[] t;
        // minimal T2 argument within min/max pair
        private readonly double smin;
        // chebychev polynomial degree
        private readonly int degree;
        // incremental multiplier derived from the ratio
        // between real value and statistical sample mean
        private readonly double kf;
        // correlation statistical sample mean
        private readonly double nor;
        // the resulting evaluation
        private double y;
        
        /// <summary>
        /// Keeps references to the generator's coefficient arrays, so the generator must have
        /// finished filling c and ct before this is built.
        /// </summary>
        public Chebychev1DInterpolator(Chebychev1DCoefGenerator gen)
        {
            degree = gen.inData.degree;
            smin = gen.inData.sMin;
            kf = gen.inData.kf;
            nor = gen.bAbsSum;
            c = gen.c;
            ct = gen.ct;
        }
        
        /// <summary>
        /// Evaluates Chebychev Polynomial using input Temperature value
        /// </summary>
        /// <param name="tf">Input Temperature in deg.F. </param>
        public double EvaluateByT(double tf)
        {
            // Converts deg.F to deg.R and inverts it, so s is the reciprocal absolute temperature.
            // For 60 deg.F, s = 1/519.67, about 0.0019243. Input of -459.67 divides by zero.
            s = 1.0/(tf + 459.67);
            GenerateTVector();
            GenerateY();
            return y;
        }
        
        /// <summary>
        /// Evaluates Chebychev Polynomial using input Pressure in psia.
        /// </summary>
        /// <param name="p">Input Pressure in psia. </param>
        public double EvaluateByP(double p)
        {
            // Pressure is used directly as the argument, with no transform.
            s = p;
            GenerateTVector();
            GenerateY();
            return y;
        }
        
        /// <summary>
        /// Evaluates Chebychev Polynomial using input Re value
        /// </summary>
        /// <param name="rn">Input Reynolds Number decimalized. </param>
        public double EvaluateCd(double rn)
        {
            // inverted base-2 logarithm of the Reynolds number
            s = 1.0/(Math.Log(rn, 2.0));
            // Same sum as GenerateY, done inline. An rn of 1 makes the logarithm zero and s
            // infinite, and rn at or below 0 gives NaN.
            GenerateTVector();
            
            double sumOfTimesC = 0.0;
            for (int i = 0; i < degree; i++)
            {
                sumOfTimesC += (c[i]*t[i]);
            }
            // Scales the series back from the normalized fit by the multiplier and the sample
            // mean.
            y = sumOfTimesC*kf*nor;
            return y;
        }
        
        
        /// <summary>
        /// Generates T-vector for a given evaluation
        /// </summary>
        private void GenerateTVector()
        {
            // Needs degree >= 2, because t[1] is written unconditionally; a smaller degree throws
            // IndexOutOfRangeException.
            t = new double[degree];
            t[0] = 1.0;
            // Maps s onto the polynomial range by shifting from smin and scaling by ct[1]. At s ==
            // smin, t[1] = -1, the lower end of the range.
            t[1] = ct[1]*(s - smin) - 1.0;
            for (int i = 2; i < degree; i++)
            {
                // Three-term recurrence: each term comes from the two before it, so the order must
                // stay ascending. ct[0] is never read.
                t[i] = t[1]*t[i - 1] - ct[i]*t[i - 2];
            }
        }
        /// <summary>
        /// Generates output Y for a given evaluation
        /// </summary>
        private void GenerateY()
        {
            double sumOfTimesC = 0.0;
            for (int i = 0; i < degree; i++)
            {
                sumOfTimesC += (c[i]*t[i]);
            }
            double result = sumOfTimesC*kf*nor;
            y = result;
        }
    }
}
