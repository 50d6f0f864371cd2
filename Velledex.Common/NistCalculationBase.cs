namespace Velledex.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The 32-term modified Benedict-Webb-Rubin equation of state of the NIST14 pure-fluid
    /// properties, in bar, kelvin and mol/L:
    /// P = rho*R*T + sum(n=2..9) b_n(T)*rho^n + exp(-gamma*rho^2) * sum(k=1..6) c_k(T)*rho^(2k+1),
    /// with b_n and c_k formed from the coefficients A[1..32]. The coefficients, gas constant,
    /// critical and triple-point values of each fluid come from the flow repository, which
    /// registers them in Fluids under the fluid id; Use copies one set into a calculator.
    /// </summary>
    public class NistCalculationBase
    {
        /// <summary>
        /// Coefficient sets by flow-repository fluid id.
        /// </summary>
        public static readonly Dictionary<int, NistCalculationBase> Fluids = new Dictionary<int, NistCalculationBase>();

        /// <summary>
        /// A[1..32]; A[0] is unused.
        /// </summary>
        public double[] A = new double[33];

        /// <summary>
        /// L bar / (mol K).
        /// </summary>
        public double gasConstant = 0.08314472;

        /// <summary>
        /// L^2 / mol^2.
        /// </summary>
        public double gamma;

        public double tCritical;
        public double pCritical;
        public double dCritical;
        public double triplePointT;
        public double triplePointD;

        /// <summary>
        /// Set by the iterative solvers when they met their tolerance.
        /// </summary>
        public bool IsConverged;

        private double triplePointP;

        /// <summary>
        /// Copies the coefficient set of a fluid into this calculator.
        /// </summary>
        public void Use(NistCalculationBase data)
        {
            A = data.A;
            gasConstant = data.gasConstant;
            gamma = data.gamma;
            tCritical = data.tCritical;
            pCritical = data.pCritical;
            dCritical = data.dCritical;
            triplePointT = data.triplePointT;
            triplePointD = data.triplePointD;
            triplePointP = 0;
        }

        public double PressurePsiToBar(double pPsi)
        {
            return pPsi * 0.06894757;
        }

        public double PressureBarToPsi(double pBar)
        {
            return pBar / 0.06894757;
        }

        public double TemperatureFtoK(double tF)
        {
            return (tF + 459.67) / 1.8;
        }

        public double TemperatureKtoF(double tK)
        {
            return tK * 1.8 - 459.67;
        }

        /// <summary>
        /// Pressure p (bar) at density d (mol/L) and temperature t (K), with dpdd = dP/drho,
        /// dpdt = dP/dT and d2pdd2 = d2P/drho2.
        /// </summary>
        protected void pvtf(out double p, double d, double t, out double dpdd, out double dpdt, out double d2pdd2)
        {
            double[] b, c;
            Terms(t, out b, out c);
            p = Pressure(b, c, d);
            dpdd = PressureSlope(b, c, d);
            double h = 1e-4 * d;
            d2pdd2 = (PressureSlope(b, c, d + h) - PressureSlope(b, c, d - h)) / (2 * h);
            double dt = 1e-4 * t;
            double[] bUp, cUp, bDown, cDown;
            Terms(t + dt, out bUp, out cUp);
            Terms(t - dt, out bDown, out cDown);
            dpdt = (Pressure(bUp, cUp, d) - Pressure(bDown, cDown, d)) / (2 * dt);
        }

        /// <summary>
        /// Saturation pressure (bar) and the liquid and vapor densities (mol/L) at temperature t
        /// (K), from equal pressure and equal chemical potential of the two phases (Maxwell).
        /// At or above the critical temperature all three are the critical values.
        /// </summary>
        protected void satf(ref double t, out double p, out double dLiquid, out double dVapor)
        {
            double[] b, c;
            Terms(t, out b, out c);
            double dMax = 1.5 * triplePointD;
            double vaporSpinodal = 0;
            double liquidSpinodal = 0;
            const int steps = 400;
            for (int i = 1; i <= steps; i++)
            {
                double d = dMax * i / steps;
                if (PressureSlope(b, c, d) <= 0)
                {
                    if (vaporSpinodal == 0)
                    {
                        vaporSpinodal = d;
                    }
                    liquidSpinodal = d;
                }
            }
            if (vaporSpinodal == 0 || t >= tCritical)
            {
                p = pCritical;
                dLiquid = dCritical;
                dVapor = dCritical;
                return;
            }
            vaporSpinodal = SlopeZero(b, c, vaporSpinodal - dMax / steps, vaporSpinodal);
            liquidSpinodal = SlopeZero(b, c, liquidSpinodal + dMax / steps, liquidSpinodal);

            double pHigh = Pressure(b, c, vaporSpinodal);
            double pLow = Math.Max(Pressure(b, c, liquidSpinodal), pHigh * 1e-12);
            p = dLiquid = dVapor = 0;
            for (int i = 0; i < 200; i++)
            {
                p = 0.5 * (pLow + pHigh);
                dVapor = Root(b, c, p, 0, vaporSpinodal);
                double upper = liquidSpinodal;
                do
                {
                    upper *= 2;
                } while (Pressure(b, c, upper) < p);
                dLiquid = Root(b, c, p, liquidSpinodal, upper);
                double difference = Potential(b, c, t, dLiquid) - Potential(b, c, t, dVapor);
                if (difference > 0)
                {
                    pLow = p;
                }
                else
                {
                    pHigh = p;
                }
                if (pHigh - pLow <= 1e-13 * pHigh)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Coefficients of ln(P) = aMod + bMod/T through the triple point and the critical point,
        /// the start of the saturation temperature search.
        /// </summary>
        protected void CalcBvAv(out double bMod, out double aMod)
        {
            if (triplePointP == 0)
            {
                double t = triplePointT;
                double dl, dv;
                satf(ref t, out triplePointP, out dl, out dv);
            }
            bMod = Math.Log(pCritical / triplePointP) / (1 / tCritical - 1 / triplePointT);
            aMod = Math.Log(pCritical) - bMod / tCritical;
        }

        /// <summary>
        /// b[1..9] and c[1..6] of the equation at temperature t.
        /// </summary>
        private void Terms(double t, out double[] b, out double[] c)
        {
            double z = 1 / t;
            double z2 = z * z;
            b = new double[10];
            c = new double[7];
            b[1] = gasConstant * t;
            b[2] = A[1] * t + A[2] * Math.Sqrt(t) + A[3] + A[4] * z + A[5] * z2;
            b[3] = A[6] * t + A[7] + A[8] * z + A[9] * z2;
            b[4] = A[10] * t + A[11] + A[12] * z;
            b[5] = A[13];
            b[6] = A[14] * z + A[15] * z2;
            b[7] = A[16] * z;
            b[8] = A[17] * z + A[18] * z2;
            b[9] = A[19] * z2;
            c[1] = z2 * (A[20] + A[21] * z);
            c[2] = z2 * (A[22] + A[23] * z2);
            c[3] = z2 * (A[24] + A[25] * z);
            c[4] = z2 * (A[26] + A[27] * z2);
            c[5] = z2 * (A[28] + A[29] * z);
            c[6] = z2 * (A[30] + z * (A[31] + z * A[32]));
        }

        private double Pressure(double[] b, double[] c, double d)
        {
            double sum = 0;
            for (int n = 9; n >= 1; n--)
            {
                sum = (sum + b[n]) * d;
            }
            double e = Math.Exp(-gamma * d * d);
            for (int k = 1; k <= 6; k++)
            {
                sum += e * c[k] * Math.Pow(d, 2 * k + 1);
            }
            return sum;
        }

        private double PressureSlope(double[] b, double[] c, double d)
        {
            double sum = 0;
            for (int n = 1; n <= 9; n++)
            {
                sum += n * b[n] * Math.Pow(d, n - 1);
            }
            double e = Math.Exp(-gamma * d * d);
            for (int k = 1; k <= 6; k++)
            {
                sum += e * c[k] * ((2 * k + 1) * Math.Pow(d, 2 * k) - 2 * gamma * Math.Pow(d, 2 * k + 2));
            }
            return sum;
        }

        /// <summary>
        /// Chemical potential less its ideal-gas temperature part: R*T*ln(rho) + Ar + P/rho, with
        /// the residual Helmholtz energy Ar the integral of (P - rho*R*T)/rho^2 from 0 to rho.
        /// </summary>
        private double Potential(double[] b, double[] c, double t, double d)
        {
            double ar = 0;
            for (int n = 2; n <= 9; n++)
            {
                ar += b[n] * Math.Pow(d, n - 1) / (n - 1);
            }
            double z = d * d;
            double e = Math.Exp(-gamma * z);
            double j = (1 - e) / gamma;
            for (int k = 1; k <= 6; k++)
            {
                if (k > 1)
                {
                    j = ((k - 1) * j - Math.Pow(z, k - 1) * e) / gamma;
                }
                ar += c[k] * j / 2;
            }
            return gasConstant * t * Math.Log(d) + ar + Pressure(b, c, d) / d;
        }

        /// <summary>
        /// Density in [low, high] where the pressure equals p; the pressure rises with density
        /// across the bracket.
        /// </summary>
        private double Root(double[] b, double[] c, double p, double low, double high)
        {
            for (int i = 0; i < 200 && high - low > 1e-15 * high; i++)
            {
                double mid = 0.5 * (low + high);
                if (Pressure(b, c, mid) < p)
                {
                    low = mid;
                }
                else
                {
                    high = mid;
                }
            }
            return 0.5 * (low + high);
        }

        /// <summary>
        /// Density between a point of positive slope and one of non-positive slope where dP/drho
        /// is zero.
        /// </summary>
        private double SlopeZero(double[] b, double[] c, double positive, double negative)
        {
            for (int i = 0; i < 100; i++)
            {
                double mid = 0.5 * (positive + negative);
                if (PressureSlope(b, c, mid) > 0)
                {
                    positive = mid;
                }
                else
                {
                    negative = mid;
                }
            }
            return 0.5 * (positive + negative);
        }
    }
}
