/*
 * Computes one averaged correction value, abCorr, for a primary element that is modelled with a
 * fixed beta of 0.75. Calculate first rewrites the element setup and derives k and b at the
 * nominal temperature. It then visits three pressures and three temperatures, and at a low and a
 * high input differential takes the flow rate and density from the Reynolds-number finder. From
 * each flow it gets a total-minus-static pressure and a recomputed differential. The slope between
 * the two differential points is averaged over all nine pressure–temperature pairs. SetupPE must
 * run before CalcKandB, because CalcKandB uses the Cd equation name that SetupPE saves before
 * overwriting it.
 */
using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class AnnubarCorrection : ReferenceEquation
    {
        private const double beta = 0.75;

        /// <summary>
        /// Holds the result for one (pressure, temperature, differential) point: the differential
        /// from FindoutDP and the pressure rise ptot − p from CalcPtot.
        /// </summary>
        internal class Props
        {
            internal double dp;
            internal double corrP;
        }

        /// <summary>
        /// Has two entries. Entry 0 is fixed at 2.5 / inchToPsi, about 0.090. Entry 1 is reset for
        /// each pressure in Calculate.
        /// </summary>
        private double[] dp;

        public double abCorr;

        /// <summary>
        /// Indexed as [pressure, temperature, differential], which is the reverse of the loop order
        /// over temperature and pressure.
        /// </summary>
        internal Props[, ,] props;

        public double[] p;
        public double[] t;

        string cdRefEqName;

        protected double b;

        /// <summary>
        /// Only has a setter. The value 0 makes CalcKandB take k from the saved Cd equation; any
        /// other value is returned as k directly.
        /// </summary>
        public double ConstK
        {
            set { constK = value; }
        }
        private double constK = 0;

        protected ReferenceEquation tSatRefEq;

        /// <summary>
        /// Hides the base member, so CalcPtot always divides by this value.
        /// </summary>
        protected new double gc = 32.17405;
        private double inchToPsi = Math.Pow(12, 3) / 62.31572;

        protected static class Range
        {
            internal const int Min = 0;
            internal const int Mid = 1;
            internal const int Max = 2;
        }

        public AnnubarCorrection(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
        }

        /// <summary>
        /// abCorr is reset on entry, so calling Calculate again gives a fresh average and does not
        /// accumulate.
        /// </summary>
        public override void Calculate()
        {
            abCorr = 0.0;
            this.SetupPE();
            this.SetupIterationRanges();
            dp = new double[2];
            dp[0] = 2.5 / inchToPsi;
            int tRange = t.Length;
            int pRange = p.Length;
            int dpRange = dp.Length;
            props = new Props[pRange, tRange, dpRange];

            double k = this.CalcKandB();
            double y1c = this.CalcY1Coeff(b);

            ReynoldsNumberFinder reRefEq;
            if (pe.IsCalibrated)
            {
                reRefEq = new ReynoldsNumberFinder(fluid, pe, new ReynoldsNumberFinder.Options(true, false, false, true));
            }
            else
            {
                reRefEq = new ReynoldsNumberFinder(fluid, pe);
            }

            for (int i = 0; i < tRange; i++)
            {
                for (int j = 0; j < pRange; j++)
                {
                    // Caps the high differential at 20% of the line pressure. For example, at p =
                    // 30 the cap 250 / inchToPsi ≈ 9.02 is larger than 6, so 6 is used.
                    dp[1] = Math.Min(250.0 / inchToPsi, 0.2 * p[j]);
                    for (int k1 = 0; k1 < dpRange; k1++)
                    {
                        // The adjusted value is written back into t, so overrides see their own
                        // earlier output for every later differential and pressure.
                        t[i] = this.AdjustTemperatureForSteamOrDBGas(p[j], t[i]);
                        this.CalculateReynoldsNumber(reRefEq, i, j, k1);
                        props[j, i, k1] = new Props();
                        double area = this.CalcArea(t[i]);
                        double ptot = this.CalcPtot(p[j], t[i], reRefEq.qm, area);
                        props[j, i, k1].corrP = ptot - p[j];
                        props[j, i, k1].dp = this.FindoutDP(k, reRefEq.qm, reRefEq.rho, y1c, p[j], t[i]);
                    }
                    // Takes the slope between the low and high differential points, Δ(ptot − p) /
                    // Δdp.
                    this.abCorr += (props[j, i, 1].corrP - props[j, i, 0].corrP) / (props[j, i, 1].dp - props[j, i, 0].dp);
                }
            }

            // Divides by the count of pressure–temperature pairs, which is 9 because both arrays
            // have three entries.
            abCorr /= pRange * tRange;
        }

        protected virtual double AdjustTemperatureForSteamOrDBGas(double pressure, double temperature) { return temperature; }

        private void SetupIterationRanges()
        {
            if (fluid.customFluid == null)
            {
                p = new double[3];
                p[Range.Min] = fluid.pmin;
                p[Range.Max] = fluid.pmax;
                p[Range.Mid] = (p[Range.Min] + p[Range.Max]) / 2;

                t = new double[3];
                t[Range.Min] = fluid.tmin;
                t[Range.Max] = fluid.tmax;
                t[Range.Mid] = (t[Range.Min] + t[Range.Max]) / 2;
            }
            else
            {
                p = new double[3];
                p[Range.Min] = fluid.pmin;
                p[Range.Max] = fluid.pmax;
                // With a custom fluid table, the midpoint is replaced by the closest positive
                // tabulated value, found by Calculator.ClosestPositive.
                p[Range.Mid] = Calculator.ClosestPositive(fluid.customFluid.p, (p[Range.Min] + p[Range.Max]) / 2);

                t = new double[3];
                t[Range.Min] = fluid.tmin;
                t[Range.Max] = fluid.tmax;
                t[Range.Mid] = Calculator.ClosestPositive(fluid.customFluid.t, (t[Range.Min] + t[Range.Max]) / 2);
            }
        }

        protected virtual void SetupPE()
        {
            pe.elementD = pe.pipeD * beta;
            pe.y1RefEq = new Buckingham(fluid, pe).ToString();
            pe.ed2RefEq = new OrificeNozzleVenturiEdsq(fluid, pe).ToString();

            // Saves the caller's Cd equation name before it is overwritten below; CalcKandB needs
            // this saved name.
            cdRefEqName = pe.cdRefEq;

            pe.cdRefEq = pe.pipeD < 2 ? new ASMESmallBoreOrificeFTCd12(fluid, pe).ToString()
                                      : new RHGFlangeTapAGA3(fluid, pe).ToString();
            pe.beta = beta;
        }

        private void CalculateReynoldsNumber(ReynoldsNumberFinder reRefEq, int tInd, int pInd, int dpInd)
        {
            if (fluid.customFluid == null)
            {
                reRefEq.CalcRe(dp[dpInd], p[pInd], t[tInd]);
            }
            else
            {
                reRefEq.CalculateReForCustomFluid(dp[dpInd], p[pInd], t[tInd], fluid.customFluid, fluid.customFluidMuForCdCalc);
            }
        }

        /// <summary>
        /// Solves q = C·k·d²·(1 − y1c·dpt/p)·√(rho·dpt) for dpt with Newton steps. The start value
        /// ignores the expansion term, and the loop ends once the relative flow error is at most
        /// 1e-7 percent.
        /// </summary>
        private double FindoutDP(double k, double q, double rho, double y1c, double p, double t)
        {
            // Thermal expansion of the pipe diameter, taken relative to 68 degrees.
            double d = pe.pipeD * (1 + CalcAlpha(t, pe.pipeAlpha) * (t - 68));
            double dpt = Math.Pow(q / (0.525020782715938 * k * Math.Pow(d, 2) * Math.Sqrt(rho)), 2);
            double eq, deq, check;
            do
            {
                eq = 0.525020782715938 * k * Math.Pow(d, 2) * (1.0 - y1c * (dpt / p)) * Math.Sqrt(rho * dpt) - q;
                deq = 0.525020782715938 * k * Math.Pow(d, 2) * Math.Sqrt(rho) * ((1 - y1c * dpt / p) / (2 * Math.Sqrt(dpt) - y1c / p * Math.Sqrt(dpt)));
                dpt -= eq / deq;
                check = Math.Abs((0.525020782715938 * k * Math.Pow(d, 2) * (1 - y1c * dpt / p) * Math.Sqrt(rho) * Math.Sqrt(dpt) - q) / q * 100.0);
            } while (check > 0.0000001);
            return dpt;
        }

        private double CalcArea(double t)
        {
            double d = pe.pipeD * (1 + CalcAlpha(t, pe.pipeAlpha) * (t - 68));
            return Math.PI * Math.Pow(d, 2) / 4.0;
        }

        /// <summary>
        /// Returns p·(√(rA·T/gc·(q/(A·p))²·(κ−1)/(2κ) + 0.25) + 0.5)^(κ/(κ−1)), where T is the
        /// absolute temperature t + 459.67. With q = 0 the bracket is √0.25 + 0.5 = 1, so the
        /// result is p and the correction is 0.
        /// </summary>
        private double CalcPtot(double p, double t, double q, double area)
        {
            double rA = 1545.35 / fluid.mweight;
            double tector = t + 459.67;

            return Math.Pow(Math.Sqrt(rA * tector / this.gc * Math.Pow(q / (area * p), 2) * ((fluid.kappa - 1.0) / (2.0 * fluid.kappa)) + 0.25) + 0.5, fluid.kappa / (fluid.kappa - 1)) * p;
        }

        private double AdjustPrimaryElementSizeByTemperature(double size, double alpha, double deltaT, double tRef)
        {
            // The parameter named deltaT is used as the absolute temperature; only deltaT − tRef
            // is the difference.
            return size * (1 + alpha * (deltaT - tRef));
        }

        /// <summary>
        /// Sets the field b as a side effect, so it must run before CalcY1Coeff(b). Clones fluid
        /// and pe so that the temperature-scaled sizes never reach the shared pe.
        /// </summary>
        protected double CalcKandB()
        {
            FluidParams fluidTnom = new FluidParams(fluid);
            PrimaryElementParams peClone = new PrimaryElementParams(pe);

            peClone.pipeD = AdjustPrimaryElementSizeByTemperature(peClone.pipeD, CalcAlpha(fluidTnom.tnom, peClone.pipeAlpha), fluidTnom.tnom, peClone.pipeTRef);

            if (constK != 0.0)
            {
                peClone.probeWidth = AdjustPrimaryElementSizeByTemperature(peClone.probeWidth, CalcAlpha(fluidTnom.tnom, peClone.elementAlpha), fluidTnom.tnom, peClone.elementTRef);

                b = this.CalcBForConstK(peClone);

                return constK;
            }
            else
            {
                ReferenceEquation cdRefEq = ReferenceEquationFactoryHelper.Create(fluidTnom, peClone, this.cdRefEqName);
                // Evaluated at zero flow input and the nominal temperature; b is then read from
                // peClone.betaCorrected as filled in by this call.
                cdRefEq.Calculate(0.0, fluidTnom.tnom);

                b = peClone.betaCorrected;

                return cdRefEq.result;
            }
        }

        private double CalcBForConstK(PrimaryElementParams peClone)
        {
            // Ratio of the probe width times the diameter to the pipe area, 4w / (πD).
            return 4.0 * peClone.probeWidth / (Math.PI * peClone.pipeD);
        }

        private double CalcY1Coeff(double b)
        {
            // The expansion coefficient used by FindoutDP. It depends on the blockage b and on κ.
            return (0.011332 * Math.Pow(1 - b, 2) - 0.00342) * inchToPsi / fluid.kappa;
        }
    }
}
