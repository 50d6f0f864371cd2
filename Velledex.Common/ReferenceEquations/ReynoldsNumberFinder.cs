using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Solves the differential-pressure flow equation of the fluid and primary element for one
    /// operating point: qm = Cd(Re) * Y1 * Ed2 * sqrt(rho * dp) (lb/s, with Ed2 from the element's
    /// Ed2 equation, rho in lb/ft3 and dp in psi), where the Reynolds number
    /// Re = 22737.6 * qm / (D * mu) (D in inches, mu in cP) and the discharge coefficient depend on
    /// each other, so Cd is evaluated again at each new Re until it settles. Pressures are psia,
    /// temperatures deg.F. The results are left in qm, rho, cd, mu and re, and in pe.reynolds and
    /// pe.cd.
    /// </summary>
    public class ReynoldsNumberFinder
    {
        /// <summary>
        /// 4 * 12 / (pi * 6.7196895e-4): turns lb/s, inches and cP into a pipe Reynolds number.
        /// </summary>
        private const double ReynoldsFactor = 22737.6;

        /// <summary>
        /// Which parts of the flow equation are used.
        /// </summary>
        public class Options
        {
            /// <summary>
            /// Cd from the element's calibration table (pe.customCd) instead of its Cd equation.
            /// </summary>
            public readonly bool CalibratedCd;

            /// <summary>
            /// Apply the gas expansion factor Y1 (otherwise Y1 = 1).
            /// </summary>
            public readonly bool ExpansionFactor;

            /// <summary>
            /// Take the pipe diameter to the flowing temperature.
            /// </summary>
            public readonly bool ThermalExpansion;

            /// <summary>
            /// Re-evaluate Cd at each new Reynolds number (otherwise one pass from Cd = 0.6).
            /// </summary>
            public readonly bool IterateCd;

            public Options(bool calibratedCd, bool expansionFactor, bool thermalExpansion, bool iterateCd)
            {
                CalibratedCd = calibratedCd;
                ExpansionFactor = expansionFactor;
                ThermalExpansion = thermalExpansion;
                IterateCd = iterateCd;
            }
        }

        private readonly FluidParams fluid;
        private readonly PrimaryElementParams pe;
        private readonly Options options;

        public double qm;
        public double rho;
        public double cd;
        public double mu;
        public double re;

        /// <summary>
        /// Set when the point is the nominal one of a custom fluid's table.
        /// </summary>
        public bool IsForMinSpan;

        public ReynoldsNumberFinder(FluidParams fluid, PrimaryElementParams pe)
            : this(fluid, pe, new Options(false, true, true, true))
        {
        }

        /// <summary>
        /// useCalibration takes Cd from the calibration table when the element has one.
        /// </summary>
        public ReynoldsNumberFinder(FluidParams fluid, PrimaryElementParams pe, bool useCalibration)
            : this(fluid, pe, new Options(useCalibration && pe.IsCalibrated, true, true, true))
        {
        }

        public ReynoldsNumberFinder(FluidParams fluid, PrimaryElementParams pe, Options options)
        {
            this.fluid = fluid;
            this.pe = pe;
            this.options = options;
        }

        /// <summary>
        /// Solves the point with density and viscosity from the fluid's reference equations and
        /// returns the Reynolds number.
        /// </summary>
        public double CalcRe(double dp, double p, double t)
        {
            rho = CalcDensity(p, t);
            mu = CalcViscosity(t, rho);
            return Solve(dp, p, t);
        }

        /// <summary>
        /// Solves the point with density (or, for a custom gas, compressibility) from the user's
        /// table and viscosity from the viscosity table, and returns the Reynolds number.
        /// </summary>
        public double CalculateReForCustomFluid(double dp, double p, double t, FluidParams.CustomFluidData customFluid, FluidParams.CustomFluidData muData)
        {
            if (customFluid.IsCustomGas)
            {
                double z = Nearest(customFluid, p, t);
                rho = 144.0 * p * fluid.mweight / (1545.35 * z * (t + 459.67));
            }
            else
            {
                rho = Interpolate(customFluid.t, customFluid.y, t);
            }
            mu = Interpolate(muData.t, muData.y, t);
            return Solve(dp, p, t);
        }

        private double Solve(double dp, double p, double t)
        {
            double d = pe.pipeD;
            if (options.ThermalExpansion && pe.pipeAlpha != null)
            {
                d = new PipeDiameter(fluid, pe).Calculate(t + 459.67);
            }
            double ed2 = ReferenceEquationFactoryHelper.Create(fluid, pe, pe.ed2RefEq).Calculate(t + 459.67);
            double y1 = options.ExpansionFactor
                ? ReferenceEquationFactoryHelper.Create(fluid, pe, pe.y1RefEq).Calculate(dp / p, t)
                : 1.0;
            ReferenceEquation cdEq = options.CalibratedCd
                ? new CalibratedCd(fluid, pe)
                : ReferenceEquationFactoryHelper.Create(fluid, pe, pe.cdRefEq);

            double flowPerCd = ed2 * y1 * Math.Sqrt(rho * dp);
            cd = 0.6;
            for (int i = 0; i < 100; i++)
            {
                qm = cd * flowPerCd;
                re = ReynoldsFactor * qm / (d * mu);
                double next = cdEq.Calculate(re, t);
                bool settled = Math.Abs(next - cd) <= 1e-10 * Math.Abs(next);
                cd = next;
                if (settled || !options.IterateCd)
                {
                    break;
                }
            }
            qm = cd * flowPerCd;
            re = ReynoldsFactor * qm / (d * mu);
            pe.reynolds = re;
            pe.cd = cd;
            return re;
        }

        /// <summary>
        /// Gases and steam with a compressibility equation: rho = 144 p M / (1545.35 Z T), T in
        /// deg.R. Otherwise the density equation, by pressure and temperature where it has that
        /// form, else by temperature.
        /// </summary>
        private double CalcDensity(double p, double t)
        {
            if (fluid.phase != FluidParams.FluidPhaseConst.Liquid && !string.IsNullOrEmpty(fluid.zRefEq))
            {
                double z = ReferenceEquationFactoryHelper.Create(fluid, pe, fluid.zRefEq).Calculate(p, t);
                return 144.0 * p * fluid.mweight / (1545.35 * z * (t + 459.67));
            }
            ReferenceEquation densityEq = ReferenceEquationFactoryHelper.Create(fluid, pe, fluid.densityRefEq);
            try
            {
                return densityEq.Calculate(p, t);
            }
            catch (NotImplementedException)
            {
                return densityEq.Calculate(t);
            }
        }

        /// <summary>
        /// Viscosity in cP from the viscosity equation, by temperature, or by temperature and
        /// density for the steam equations.
        /// </summary>
        private double CalcViscosity(double t, double density)
        {
            ReferenceEquation muEq = ReferenceEquationFactoryHelper.Create(fluid, pe, fluid.muRefEq);
            try
            {
                return muEq.Calculate(t);
            }
            catch (NotImplementedException)
            {
                return muEq.Calculate(t, density);
            }
        }

        /// <summary>
        /// Linear interpolation in a table sorted by x, held constant outside it.
        /// </summary>
        private static double Interpolate(double[] xs, double[] ys, double x)
        {
            if (xs.Length == 1 || x <= xs[0])
            {
                return ys[0];
            }
            for (int i = 1; i < xs.Length; i++)
            {
                if (x <= xs[i])
                {
                    return ys[i - 1] + (ys[i] - ys[i - 1]) * (x - xs[i - 1]) / (xs[i] - xs[i - 1]);
                }
            }
            return ys[ys.Length - 1];
        }

        /// <summary>
        /// The value of the table point closest to p and t, measured relative to each.
        /// </summary>
        private static double Nearest(FluidParams.CustomFluidData table, double p, double t)
        {
            int best = 0;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < table.y.Length; i++)
            {
                double dp = (table.p[i] - p) / p;
                double dt = (table.t[i] - t) / (t + 459.67);
                double distance = dp * dp + dt * dt;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = i;
                }
            }
            return table.y[best];
        }
    }
}
