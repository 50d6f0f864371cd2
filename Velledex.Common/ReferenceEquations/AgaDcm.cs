/*
 * Computes the compressibility factor Z of a gas mixture of up to 21 components from a
 * 58-coefficient equation of state. Calc converts each case's pressure from psi to MPa and its
 * temperature from °F to K. It then runs a fixed chain: PARAMDL picks per-component and pair
 * parameters by component Id, CHARDL folds them with the mole fractions into mixture sums, TEMP
 * turns those into temperature-dependent terms, and DDETAIL solves for molar density before
 * ZDETAIL evaluates Z. Intermediate results live in private fields, so each stage must run after
 * the ones before it. Stages whose inputs match the previous case are skipped.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class AgaDcm : ReferenceEquation
    {
        protected SteamWater97 sw97;
        //contains component's information
        public double[] p, t, z;
        /// <summary>
        /// Component list as supplied; Calc works on the copy in localGasComp, so sorting never
        /// reorders this array.
        /// </summary>
        public NaturalGasComponent[] gasComp;
        /// <summary>
        /// Per-call copy of gasComp, rebuilt before each calculation and sorted by ascending Id in
        /// Calc.
        /// </summary>
        protected NaturalGasComponent[] localGasComp;
        /// <summary>
        /// Indexed by component Id, which is the array position; LoadCharParam reads the first 21
        /// entries.
        /// </summary>
        public CharacterizationParam[] charParam;
        public CriticalParam[] critParam;
        /// <summary>
        /// 21×21 pair tables indexed by component Id; only entries with row ≤ column are read.
        /// </summary>
        public double[,] interEParam, interUParam, interKParam, interGParam;
        /// <summary>
        /// Needs at least 58 entries; their an values become the coefficients in A.
        /// </summary>
        public EquationOfStateParam[] eqOfStateParam;

        /// <summary>
        /// Equation coefficients: A[0]–A[17] scale the sums B1–B18, and A[12]–A[57] feed the FN
        /// terms.
        /// </summary>
        private double[] A = new double[58];
        /// <summary>
        /// Temperature-dependent density terms; TEMP fills indices 12 to 57 and ZDETAIL reads only
        /// those.
        /// </summary>
        private double[] FN = new double[58];
        /// <summary>
        /// Per-component parameters in sorted-list order (position, not Id), filled by PARAMDL from
        /// the Id-indexed tables whose names end in B.
        /// </summary>
        private double[] CMW = new double[21];
        private double[] EI = new double[21];
        private double[] RKI = new double[21];
        private double[] WI = new double[21];
        private double[] QI = new double[21];
        private double[] HI = new double[21];
        private double[] MI = new double[21];
        private double[] DI = new double[21];
        /// <summary>
        /// Pair parameters in sorted-list order; only the upper triangle I ≤ J is filled and read.
        /// </summary>
        private double[,] BEIJ = new double[21, 21];
        private double[,] BKIJ = new double[21, 21];
        private double[,] BWIJ = new double[21, 21];
        private double[,] BUIJ = new double[21, 21];
        /// <summary>
        /// RGAS is set by PARAMDL and used with pressure in MPa and temperature in K.
        /// </summary>
        private double RGAS, MXNUMER;
        /// <summary>
        /// Mixture values from CHARDL: UU reduces temperature in TEMP, RK3P0 reduces density in
        /// ZDETAIL, and WW, Q2P0 and HH weight the FN terms.
        /// </summary>
        private double UU, RK3P0, WW, Q2P0, HH;
        /// <summary>
        /// Coefficient of the term in Z that is linear in density, recomputed by B for each
        /// temperature.
        /// </summary>
        private double BMIX;
        private double DHIGH, PLOW, PHIGH, TLOW, THIGH;
        /// <summary>
        /// Temperature at which ZDETAIL last ran TEMP; CHARDL and PARAMDL set it to 0 so the next
        /// ZDETAIL call recomputes FN.
        /// </summary>
        private double TOLD;
        /// <summary>
        /// Composition sums from CHARDL; B combines them with powers of temperature into BMIX.
        /// </summary>
        private double B1, B2, B3, B4, B5, B6, B7, B8, B9, B10,
            B11, B12, B13, B14, B15, B16, B17, B18;
        /// <summary>
        /// Mixture molar mass from CHARDL, using normalized fractions.
        /// </summary>
        private double MWX;
        private int casesNumber, compNumber;
        int[] CID = new int[21];
        /// <summary>
        /// Full parameter tables indexed by component Id 0–20, filled by LoadCharParam.
        /// </summary>
        double[] CMWB = new double[21],
        EIB = new double[21],
        RKIB = new double[21],
        WIB = new double[21],
        QIB = new double[21],
        HIB = new double[21],
        MIB = new double[21],
        DIB = new double[21];
        /// <summary>
        /// Full pair tables indexed by a pair of Ids, upper triangle only.
        /// </summary>
        double[,] BEIJB = new double[21, 21],
        BKIJB = new double[21, 21],
        BWIJB = new double[21, 21],
        BUIJB = new double[21, 21];

        /// <summary>
        /// Last diagnostic from BRAKET or DDETAIL; cleared at the start of Calc and overwritten by
        /// any later message.
        /// </summary>
        private string msg = string.Empty;
        /// <summary>
        /// Takes the component list and every parameter table from fluid.agaDcmData; nothing is
        /// computed until a Calculate overload runs.
        /// </summary>
        public AgaDcm(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            gasComp = fluid.agaDcmData.gasComp;
            charParam = fluid.agaDcmData.charParam;
            critParam = fluid.agaDcmData.critParam;
            interEParam = fluid.agaDcmData.interE;
            interUParam = fluid.agaDcmData.interU;
            interKParam = fluid.agaDcmData.interK;
            interGParam = fluid.agaDcmData.interG;
            eqOfStateParam = fluid.agaDcmData.eqOfState;
            sw97 = new SteamWater97();
        }

        /// <summary>
        /// Sums mole fraction × molar mass, looking up the molar mass in charParam by Id. Fractions
        /// are not normalized, and pLocal and tLocal do not enter the result; for example 0.9 × 16
        /// + 0.1 × 30 gives 17.4.
        /// </summary>
        public virtual double CalcMolecularWeight(double pLocal, double tLocal)
        {
            // Refreshes localGasComp from gasComp so the sum reflects the current composition.
            this.InitLocalGasCompWithoutWaterVapor();
            double molWeight = 0;

            for (int i = 0; i < localGasComp.Length; i++)
            {
                molWeight += localGasComp[i].MoleFraction * charParam[localGasComp[i].Id].MolarMass;
            }

            return molWeight;
        }

        /// <summary>
        /// Builds one new NaturalGasComponent per gasComp entry, so Sort reorders only this copy.
        /// </summary>
        private void InitLocalGasCompWithoutWaterVapor()
        {
            localGasComp = new NaturalGasComponent[gasComp.Length];

            for (int i = 0; i < gasComp.Length; i++)
            {
                localGasComp[i] = new NaturalGasComponent(gasComp[i].Id, gasComp[i].Name, gasComp[i].MoleFraction);
            }
        }

        /// <summary>
        /// Runs a single case: p and t become one-element arrays, replacing any earlier multi-case
        /// input, and that case's Z is returned.
        /// </summary>
        public override double Calculate(double pLocal, double tLocal)
        {
            this.p = new double[] { pLocal };
            this.t = new double[] { tLocal };

            InitLocalGasCompWithoutWaterVapor();

            this.Calc();

            return this.z[0];
        }


        /// <summary>
        /// Orders localGasComp by ascending Id. Calc relies on this order, because PARAMDL and
        /// LoadBinaryInteractionParam only use pair entries whose lower Id comes first, and
        /// ascending order gives that for every I ≤ J.
        /// </summary>
        public void Sort()
        {
            Array.Sort(localGasComp, delegate(NaturalGasComponent comp1, NaturalGasComponent comp2)
            {
                return comp1.Id - comp2.Id;
            });
        }

        /// <summary>
        /// Calculate z based on fluid information
        /// </summary>
        public override void Calculate()
        {
            // Runs every case in p and t against the current gasComp and leaves the results in z.
            InitLocalGasCompWithoutWaterVapor();
            this.Calc();
        }

        /// <summary>
        /// Requires localGasComp, every parameter table, p and t; t must be at least as long as p,
        /// since it is indexed once per case.
        /// </summary>
        protected void Calc()
        {
            if (this.localGasComp == null || this.charParam == null
                || this.eqOfStateParam == null
                || this.interEParam == null || this.interUParam == null
                || this.interKParam == null || this.interGParam == null
                || this.p == null || this.t == null)
            {
                throw new System.ArgumentNullException("localGasComp or charParam or p or t was not initialized.");
            }

            // Sorting must come before PARAMDL so that CID is ascending.
            Sort();
            msg = string.Empty;
            casesNumber = p.Length;
            compNumber = localGasComp.Length;

            // The tables are reloaded on every call, so changes to the public parameter arrays
            // take effect on the next calculation.
            LoadEquationOfStateParamAn();
            LoadCharParam();
            LoadBinaryInteractionParam();

            this.z = new double[casesNumber];

            // MODE is the number of cases; N is the previous case's component count, -1 before the
            // first case so that nothing counts as unchanged.
            int NCC, MODE = casesNumber;
            double D = 0, P;
            // CHARDL normalizes XI in place, so XIL keeps the raw fractions for comparison with
            // OLDX on the next case.
            double[] XI = new double[21];
            double[] XIL = new double[21];
            int N = -1;
            int[] OLD = new int[21];
            double[] OLDX = new double[21];
            double[] TT = t;
            double[] P0 = p;
            double DB, T = 0, DZDP, SW6 = 0;
            for (int IC = 0; IC < MODE; IC++)
            {
                NCC = 0;
                // At most 21 components fit the fixed-size arrays, and Ids must lie in 0–20 to
                // index the B tables.
                for (int j = 0; j < compNumber; j++)
                {
                    CID[NCC] = localGasComp[j].Id;
                    XI[NCC] = localGasComp[j].MoleFraction;
                    XIL[NCC] = localGasComp[j].MoleFraction;
                    NCC++;
                }

                // The checks cascade: components, then fractions, then temperature, then pressure.
                // Each later flag is false whenever an earlier one is, so a change at any level
                // reruns that stage and every stage after it.
                bool sameComponents = N == NCC;
                for (int j = 0; sameComponents && j < NCC; j++)
                {
                    if (OLD[j] != CID[j])
                    {
                        sameComponents = false;
                    }
                }

                bool sameFractions = sameComponents;
                for (int j = 0; sameFractions && j < NCC; j++)
                {
                    if (OLDX[j] != XI[j])
                    {
                        sameFractions = false;
                    }
                }

                // sameFractions is false on the first case because N starts at -1, so the && stops
                // before TT[IC - 1] is read with IC = 0.
                bool sameTemperature = sameFractions && Velledex.Common.Calc.Calculator.EqualsD(TT[IC], TT[IC - 1]);
                bool samePressure = sameTemperature && Velledex.Common.Calc.Calculator.EqualsD(P0[IC], P0[IC - 1]);

                if (!sameComponents)
                {
                    PARAMDL(NCC, CID);
                }

                if (!sameFractions)
                {
                    // Besides normalizing XI, CHARDL returns Z and density at 60 °F and 14.73 psi,
                    // in SW6 and DZDP.
                    CHARDL(NCC, XI, out SW6, out DZDP);
                }

                if (!sameTemperature)
                {
                    // °F to K: 60 °F gives 5/9 × 519.67 = 288.71 K. T keeps its value across cases
                    // when the temperature repeats.
                    T = 5.0 / 9.0 * (TT[IC] + 459.67);

                    TEMP(T);
                }

                if (!samePressure)
                {
                    // psi to MPa: 14.73 psi gives about 0.10156 MPa.
                    P = P0[IC] * 0.006894757;

                    // DDETAIL returns the molar density, and ZDETAIL gives Z at that density; when
                    // the pressure repeats, D keeps the previous case's Z.
                    DB = DDETAIL(P, T);
                    D = ZDETAIL(DB, T);
                }

                // D holds Z here, not density.
                z[IC] = D;

                // Remembers this case's Ids and raw fractions for the comparisons on the next
                // case.
                for (int j = 0; j < NCC; j++)
                {
                    OLD[j] = CID[j];
                    OLDX[j] = XIL[j];
                }
                N = NCC;
            }
        }

        /// <summary>
        /// Solves PDETAIL(D, T) = P for molar density. BRAKET first finds two densities whose
        /// pressures straddle P, then a Brent-style search mixes inverse quadratic interpolation,
        /// secant steps and bisection. When BRAKET reports code 1 or 3, its fallback density is
        /// returned without iterating; after 150 iterations the latest estimate is returned and msg
        /// is set.
        /// </summary>
        private double DDETAIL(double P, double T)
        {
            double D = 0;
            double D1 = 0;
            double D2 = 0;
            double P1 = 0;
            double P2 = 0;
            double C = 0;
            double A1 = 0;
            double A2 = 0;
            double A3 = 0;
            double SIGN = 0;
            double DEL;
            double U = 0;
            double V = 0;
            double W = 0;
            double X = 0;
            double Y = 0;
            double Z = 0;
            //const letters
            int MAXIT = 150;
            // Convergence needs both a pressure residual below 1e-14 × P and a step below 1e-14 ×
            // density; EPSD1 sets the smallest step taken.
            double EPSP = Math.Pow(10, -14);
            double EPSD = Math.Pow(10, -14);
            double EPSD1 = Math.Pow(10, -15);
            int code = 0;

            // Code 0 or 2 means a bracket was found: densities D1 and D2 with pressures P1 and P2.
            BRAKET(ref code, T, P, ref D, ref D1, ref D2, ref P1, ref P2);

            if (code == 1 || code == 3)
            {
                return D;
            }

            //Brent procedure begins
            D = D1;
            // C is the current best estimate and D1 the contrapoint, with pressure residuals A3
            // and A1; D and A2 hold the previous estimate.
            C = D2;
            A2 = P1 - P;
            A3 = P2 - P;
            DEL = D - C;
            U = DEL;
            D1 = D;
            A1 = A2;

            int i;
            double v1;
            double v2;
            for (i = 0; i < MAXIT; i++)
            {
                // When the best estimate and the contrapoint have residuals of the same sign, the
                // root is no longer bracketed, so the previous estimate becomes the contrapoint.
                if (A3 * A1 > 0)
                {
                    D1 = D;
                    A1 = A2;
                    DEL = D - C;
                    U = DEL;
                }

                // Swaps so that C always has the smaller residual.
                if (Math.Abs(A1) < Math.Abs(A3))
                {
                    D = C;
                    C = D1;
                    D1 = D;
                    A2 = A3;
                    A3 = A1;
                    A1 = A2;
                }

                // v1 is the minimum step relative to C, and v2 is the bisection step toward the
                // contrapoint.
                v1 = EPSD1 * Math.Abs(C);
                v2 = 0.5 * (D1 - C);
                // Bisects when the previous step was already tiny or the residuals are not
                // shrinking.
                if (Math.Abs(U) < (v1) || Math.Abs(A2) < Math.Abs(A3))
                {
                    DEL = v2;
                    U = v2;
                }
                else
                {
                    // Three distinct points allow inverse quadratic interpolation; when D1 equals
                    // D only two exist, and a secant step is used.
                    if (!Velledex.Common.Calc.Calculator.EqualsD(D1, D))
                    {
                        W = A3 - A1;
                        X = A1 - A2;
                        Y = A2 - A3;
                        Z = -Y * W * X;
                        V = D * A3 * A1 * W + C * A1 * A2 * X + D1 * A2 * A3 * Y
                               - C * Z;
                    }
                    else
                    {
                        V = (C - D) * A3;
                        Z = A2 - A3;
                    }

                    // Accepts the interpolated step only when it is under half the step before
                    // last; otherwise it falls back to bisection.
                    if (2 * Math.Abs(V) < Math.Abs(U * Z))
                    {
                        U = DEL;
                        DEL = V / Z;
                    }
                    else
                    {
                        DEL = v2;
                        U = v2;
                    }
                }

                // Returns only when both the pressure residual and the step are within tolerance;
                // the result applies the last step to C.
                if (Math.Abs(A3) < EPSP * P)
                {
                    if (Math.Abs(DEL) < EPSD * Math.Abs(C))
                    {
                        return C + DEL;
                    }
                }

                // Enforces a minimum step just above v1, pointing toward the contrapoint, so the
                // iterates cannot stall on rounding.
                if (Math.Abs(DEL) < v1)
                {
                    SIGN = v2 / Math.Abs(v2);
                    DEL = 1.0000009 * SIGN * v1;
                    U = DEL;
                }

                // A step landing beyond the contrapoint would leave the bracket, so bisection is
                // used instead.
                if ((DEL) * (C + DEL - D1) > 0)
                {
                    DEL = v2;
                    U = v2;
                }
                // The current estimate becomes the previous one, and C moves by DEL.
                D = C; A2 = A3; C = C + DEL;

                A3 = PDETAIL(C, T) - P;
            } //end of for loop

            msg = "Maximum number of iterations exceeded";
            return (C);
        }

        /// <summary>
        /// Marches density upward from zero until PDETAIL exceeds P, then returns the last two
        /// densities and their pressures as a bracket. CODE 0 is a normal bracket and 2 a bracket
        /// found after passing DCHECK. CODE 1 means the pressure stopped rising, with RHO set to
        /// the last rising density. CODE 3 means more than 200 steps, with RHO set to the last
        /// density tried.
        /// </summary>
        private void BRAKET(ref int CODE, double T, double P, ref double RHO, ref double RHOL, ref double RHOH, ref double PRHOL, ref double PRHOH)
        {
            double RHO1;
            int i;
            int NM = 200;
            double A4 = 0;
            double A5 = 0;
            double DCHECK, DH, RHO2;
            CODE = 0;
            // Density limit from the mixture size parameter, raised twentyfold when T exceeds
            // 1.2593 × UU.
            DCHECK = (1.0 / RK3P0);
            if (T > (1.2593 * UU))
            {
                DCHECK = DCHECK * 20;
            }

            // DH is the ideal-gas molar volume R·T/P.
            DH = RGAS * T / P;

            // When BMIX is small relative to DH, the first guess is 0.95/(DH + BMIX); otherwise it
            // is 1.15 times the ideal-gas density.
            if (Math.Abs(BMIX) < (0.167 * DH))
            {
                RHO2 = 0.95 / (DH + BMIX);
            }
            else
            {
                RHO2 = 1.15 / DH;
            }

            i = 0;
            RHO1 = 0;
            // RHO1 starts at zero density with pressure A5 = 0, so a first guess already above P
            // gives the bracket [0, RHO2]. Each rising step doubles: with RHO2 = 1 the trials run
            // 1, 1.1, 1.3, 1.7.
            double step = RHO2 / 20;
            while (true)
            {
                i++;
                if (i > NM)
                {
                    CODE = 3;
                    RHO = RHO2;
                    msg = "Maximum number of iterations in braket exceeded, default gas density used";
                    return;
                }

                // Once CODE is 2 the limit is no longer checked, so stepping may continue past
                // DCHECK.
                if (CODE != 2)
                {
                    if (RHO2 > DCHECK)
                    {
                        CODE = 2;
                        // Restarts from the last accepted density with a small fixed step; the
                        // continue skips evaluation but still counts toward the 200-step limit.
                        step = 0.01 * (DCHECK - RHO1) + P / (RGAS * T) / 20;
                        RHO2 = RHO1 + step;
                        msg = "Density in braket exceeds maximum alowable density, default Procedure used.";
                        continue;
                    }

                }

                A4 = PDETAIL(RHO2, T);
                if (A4 > P)
                {
                    RHOL = RHO1;
                    PRHOL = A5;
                    RHOH = RHO2;
                    PRHOH = A4;
                    return;
                }

                // While the pressure still rises, the march advances: by a fixed step after the
                // limit was hit, by a doubled step otherwise. A pressure that does not rise ends
                // the march with CODE 1.
                if ((A4 > A5) && (CODE == 2))
                {
                    RHO1 = RHO2;
                    A5 = A4;
                    RHO2 = RHO1 + step;
                }
                else if ((A4 > A5) && (CODE == 0))
                {
                    step = step * 2;
                    RHO1 = RHO2;
                    A5 = A4;
                    RHO2 = RHO1 + step;
                }
                else break;
                
            }
            CODE = 1;
            RHO = RHO1;
            msg = "Derivative of pressure with respect to density is negative, system may contain liquid, default gas density used";
        }
        /// <summary>
        /// Pressure from Z = P/(ρ·R·T), in the same units as the P passed to DDETAIL.
        /// </summary>
        private double PDETAIL(double D, double T)
        {
            return ZDETAIL(D, T) * D * RGAS * T;
        }

        /// <summary>
        /// Returns Z at molar density D, first refreshing FN and BMIX when T differs from the last
        /// temperature seen. The density terms use X = RK3P0·D; at D = 0 every term vanishes and Z
        /// is 1.
        /// </summary>
        private double ZDETAIL(double D, double T)
        {
            if (!Velledex.Common.Calc.Calculator.EqualsD(T, TOLD))
            {
                TEMP(T);
            }

            TOLD = T;

            double X = RK3P0 * D;
            // Powers of the reduced density and the factors exp(−X^k) for k = 1 to 4; coefficients
            // sharing the same density power and exponential order are summed before being
            // multiplied.
            double X2 = Math.Pow(X, 2), X3 = Math.Pow(X, 3), X4 = Math.Pow(X, 4), X5 = Math.Pow(X, 5),
                X6 = Math.Pow(X, 6), X7 = Math.Pow(X, 7), X8 = Math.Pow(X, 8), X9 = Math.Pow(X, 9);
            double expx = Math.Exp(-X);
            double expx2 = Math.Exp(-X2);
            double expx3 = Math.Exp(-X3);
            double expx4 = Math.Exp(-X4);


            //Z DETAIL CALCULATION
            double D1 = 1 + BMIX * D + FN[12] * X * (expx3 - 1 - 3 * X3 * expx3) +
                        (FN[13] + FN[14] + FN[15]) * X * (expx2 - 1 - 2 * X2 * expx2) +
                        (FN[16] + FN[17]) * X * (expx4 - 1 - 4 * X4 * expx4) +
                        (FN[18] + FN[19]) * X2 * 2 + (FN[20] + FN[21] + FN[22]) * X2 * (2 - 2 * X2) * expx2 +
                        (FN[23] + FN[24] + FN[25]) * X2 * (2 - 4 * X4) * expx4 +
                        FN[26] * X2 * (2 - 4 * X4) * expx4 +
                        FN[27] * X3 * 3 + (FN[28] + FN[29]) * X3 * (3 - X) * expx +
                        (FN[30] + FN[31]) * X3 * (3 - 2 * X2) * expx2 +
                        (FN[32] + FN[33]) * X3 * (3 - 3 * X3) * expx3 +
                        (FN[34] + FN[35] + FN[36]) * X3 * (3 - 4 * X4) * expx4 +
                        (FN[37] + FN[38]) * X4 * 4 +
                        (FN[39] + FN[40] + FN[41]) * X4 * (4 - 2 * X2) * expx2 +
                        (FN[42] + FN[43]) * X4 * (4 - 4 * X4) * expx4 +
                        FN[44] * X5 * 5 + (FN[45] + FN[46]) * X5 * (5 - 2 * X2) * expx2 +
                        (FN[47] + FN[48]) * X5 * (5 - 4 * X4) * expx4 + FN[49] * X6 * 6 +
                        FN[50] * X6 * (6 - 2 * X2) * expx2 + FN[51] * X7 * 7 +
                        FN[52] * X7 * (7 - 2 * X2) * expx2 +
                        FN[53] * X8 * (8 - X) * expx + (FN[54] + FN[55]) * X8 * (8 - 2 * X2) * expx2 +
                        (FN[56] + FN[57]) * X9 * (9 - 2 * X2) * expx2;

            // D1 is Z, not a density.
            return D1;
        }

        /// <summary>
        /// Recomputes every temperature-dependent term for the current mixture: BMIX through B,
        /// then FN[12] to FN[57] as A[n] times powers of X = T / UU, some also weighted by HH, Q2P0
        /// or WW. CHARDL must have run first to set UU and those weights.
        /// </summary>
        private void TEMP(double T)
        {
            double X, X0P5, X1P5, X2, X3, X4, X5, X6, X7, X8, X9;
            double X11, X13, X21, X22, X23;

            B(T, ref BMIX);

            X = T / UU;
            X0P5 = Math.Sqrt(X);
            X1P5 = X * X0P5;
            X2 = X * X;
            X3 = X * X2;
            X4 = X * X3;
            X5 = X * X4;
            X6 = X * X5;
            X7 = X * X6;
            X8 = X * X7;
            X9 = X * X8;
            X11 = X6 * X5;
            X13 = X6 * X7;
            // X21 = X^9 · X^9 · X^3; X22 and X23 each add one more factor of X.
            X21 = X9 * X9 * X3;
            X22 = X * X21;
            X23 = X * X22;


            FN[12] = A[12] * HH * X6;
            FN[13] = A[13] / X2;
            FN[14] = A[14] / X3;
            FN[15] = A[15] * Q2P0 / X2;
            FN[16] = A[16] / X2;
            FN[17] = A[17] / X11;
            FN[18] = A[18] * X0P5;
            FN[19] = A[19] / X0P5;
            FN[20] = A[20];
            FN[21] = A[21] / X4;
            FN[22] = A[22] / X6;
            FN[23] = A[23] / X21;
            FN[24] = A[24] * WW / X23;
            FN[25] = A[25] * Q2P0 / X22;
            FN[26] = A[26] * HH * X;
            FN[27] = A[27] * Q2P0 * X0P5;
            FN[28] = A[28] * WW / X7;
            FN[29] = A[29] * HH * X;
            FN[30] = A[30] / X6;
            FN[31] = A[31] * WW / X4;
            FN[32] = A[32] * WW / X;
            FN[33] = A[33] * WW / X9;
            FN[34] = A[34] * HH * X13;
            FN[35] = A[35] / X21;
            FN[36] = A[36] * Q2P0 / X8;
            FN[37] = A[37] * X0P5;
            FN[38] = A[38];
            FN[39] = A[39] / X2;
            FN[40] = A[40] / X7;
            FN[41] = A[41] * Q2P0 / X9;
            FN[42] = A[42] / X22;
            FN[43] = A[43] / X23;
            FN[44] = A[44] / X;
            FN[45] = A[45] / X9;
            FN[46] = A[46] * Q2P0 / X3;
            FN[47] = A[47] / X8;
            FN[48] = A[48] * Q2P0 / X23;
            FN[49] = A[49] / X1P5;
            FN[50] = A[50] * WW / X5;
            FN[51] = A[51] * Q2P0 * X0P5;
            FN[52] = A[52] / X4;
            FN[53] = A[53] * WW / X7;
            FN[54] = A[54] / X3;
            FN[55] = A[55] * WW;
            FN[56] = A[56] / X;
            FN[57] = A[57] * Q2P0;
        }

        //calculation of B Mix
        private void B(double T, ref double BMIX)
        {
            // Builds fractional and integer powers of T by multiplication, e.g. T7P5 = T^6 · T ·
            // T^0.5 = T^7.5 and T12 = T^9.5 · T^0.5 · T^2.
            double T0P5 = Math.Sqrt(T);
            double T2 = T * T;
            double T3 = T * T2;
            double T3P5 = T3 * T0P5;
            double T4P5 = T * T3P5;
            double T6 = T3 * T3;
            double T11 = T4P5 * T4P5 * T2;
            double T7P5 = T6 * T * T0P5;
            double T9P5 = T7P5 * T2;
            double T12 = T9P5 * T0P5 * T2;
            double T12P5 = T12 * T0P5;

            // B1–B18 are each divided by a power of T, except B5 and B13, which are multiplied;
            // the sum goes out through the ref parameter.
            BMIX = B1 + B2 / T0P5 + B3 / T + B4 / T3P5 + B5 * T0P5 + B6 / T4P5 +
            B7 / T0P5 + B8 / T7P5 + B9 / T9P5 + B10 / T6 + B11 / T12 + B12 / T12P5 +
            B13 * T6 + B14 / T2 + B15 / T3 + B16 / T2 + B17 / T2 + B18 / T11;
        }

        /// <summary>
        /// Turns the current fractions into mixture values. It normalizes XI in place to sum to 1
        /// and forms the molar mass, RK3P0, UU, the weights WW, HH and Q2P0, and the sums B1–B18.
        /// It then returns Z (ZB) and density (DB) at 60 °F and 14.73 psi. PARAMDL must already
        /// have filled the per-component arrays for the same components.
        /// </summary>
        private void CHARDL(int NCC, double[] XI, out double ZB, out double DB)
        {
            double SUM = 0.0;
            // Reset so the next ZDETAIL call reruns TEMP with the new mixture values.
            TOLD = 0.0;

            for (int i = 0; i < NCC; i++)
            {
                SUM = SUM + XI[i];
            }

            // Fractions 0.9 and 0.2 sum to 1.1 and become about 0.818 and 0.182; a zero sum gives
            // non-finite fractions.
            for (int i = 0; i < NCC; i++)
            {
                XI[i] = XI[i] / SUM;
            }

            this.B1 = this.B2 = this.B3 = this.B4 = this.B5 = this.B6 = this.B7 = this.B8 = this.B9 = this.B10 = this.B11 = this.B12 = this.B13 = this.B14 = this.B15 = this.B16 = this.B17 = this.B18 = HH = WW = Q2P0 = 0;
            double S1, S2, S5, S6, ANUM, FNI;
            this.WW = this.HH = 0;
            this.Q2P0 = 0;
            MWX = 0;
            S1 = S2 = S5 = S6 = 0;

            int I;
            for (I = 0; I < NCC; I++)
            {
                MWX += XI[I] * CMW[I];
            }

            for (int J = 0; J < NCC; J++)
            {
                // S1 and S5 collect x·K^2.5 and x·E^2.5; squared below, they give the double sums
                // over all pairs before pair corrections.
                S1 += (XI[J] * RKI[J] * RKI[J] * Math.Sqrt(RKI[J]));
                S5 += (XI[J] * EI[J] * EI[J] * Math.Sqrt(EI[J]));
                WW = WW + XI[J] * WI[J];
                HH = HH + XI[J] * XI[J] * HI[J];
                Q2P0 = Q2P0 + XI[J] * QI[J];

                // Only K ≥ J is visited, and ANUM doubles the off-diagonal weight, so the result
                // equals a sum over all ordered pairs. For two components at 0.5 each the weights
                // are 0.25, 0.5 and 0.25, totalling 1.
                for (int K = J; K < NCC; K++)
                {
                    if (J == K)
                    {
                        ANUM = XI[J] * XI[K];
                    }
                    else
                    {
                        ANUM = 2 * XI[J] * XI[K];
                    }

                    // Each pair correction is skipped when its parameter equals 1, where its term
                    // would be zero anyway.
                    if (!Velledex.Common.Calc.Calculator.EqualsD(BKIJ[J, K], 1.0))
                    {
                        S2 = S2 + ANUM * ((Math.Pow(BKIJ[J, K], 5.0)) - 1.0) * Math.Sqrt((Math.Pow(RKI[J], 5)) * (Math.Pow(RKI[K], 5)));
                    }

                    if (!Velledex.Common.Calc.Calculator.EqualsD(BUIJ[J, K], 1.0))
                    {
                        S6 = S6 + ANUM * ((Math.Pow(BUIJ[J, K], 5.0)) - 1.0) * Math.Sqrt((Math.Pow(EI[J], 5)) * (Math.Pow(EI[K], 5)));
                    }

                    if (!Velledex.Common.Calc.Calculator.EqualsD(BWIJ[J, K], 1.0))
                    {
                        WW = WW + ANUM * (BWIJ[J, K] - 1.0) * ((WI[J] + WI[K]) / 2);
                    }

                    // FNI is BEIJ times the geometric mean of the two energies; the E names are
                    // its powers, e.g. E7P5 = FNI^4.5 · FNI · FNI^2 = FNI^7.5.
                    FNI = BEIJ[J, K] * Math.Sqrt(EI[J] * EI[K]);
                    double FNIBWIJ = BWIJ[J, K] * ((WI[J] + WI[K]) / 2.0);
                    double gFNI = Math.Sqrt(FNI);
                    double E2 = FNI * FNI;
                    double E3 = FNI * E2;
                    double E3P5 = E3 * gFNI;
                    double E4P5 = FNI * E3P5;
                    double E6 = E3 * E3;
                    double E11 = E4P5 * E4P5 * E2;
                    double E7P5 = E4P5 * FNI * E2;
                    double E9P5 = E7P5 * E2;
                    double E12 = E11 * FNI;
                    double E12P5 = E12 * gFNI;
                    // Pair weight times the geometric mean of the two sizes cubed; every B sum
                    // below uses it.
                    double NXTERM = ANUM * Math.Sqrt((Math.Pow(RKI[J], 3)) * (Math.Pow(RKI[K], 3)));

                    B1 += NXTERM;
                    B2 = B2 + (NXTERM * gFNI);
                    B3 = B3 + (NXTERM * FNI);
                    B4 = B4 + (NXTERM * E3P5);
                    B5 = B5 + (NXTERM * FNIBWIJ / gFNI);
                    B6 = B6 + (NXTERM * FNIBWIJ * E4P5);
                    B7 = B7 + (NXTERM * QI[J] * QI[K] * gFNI);
                    B8 = B8 + (NXTERM * MI[J] * MI[K] * E7P5);
                    B9 = B9 + (NXTERM * MI[J] * MI[K] * E9P5);
                    B10 = B10 + (NXTERM * DI[J] * DI[K] * E6);
                    B11 = B11 + (NXTERM * DI[J] * DI[K] * E12);
                    B12 = B12 + (NXTERM * DI[J] * DI[K] * E12P5);
                    B13 = B13 + (NXTERM * HI[J] * HI[K] / E6);
                    B14 = B14 + (NXTERM * E2);
                    B15 = B15 + (NXTERM * E3);
                    B16 = B16 + (NXTERM * QI[J] * QI[K] * E2);
                    B17 = B17 + (NXTERM * E2);
                    B18 = B18 + (NXTERM * E11);
                }
            }

            // Each sum is scaled by its coefficient A[0]–A[17].
            B1 = B1 * this.A[0];
            B2 = B2 * this.A[1];
            B3 = B3 * this.A[2];
            B4 = B4 * this.A[3];
            B5 = B5 * this.A[4];
            B6 = B6 * this.A[5];
            B7 = B7 * this.A[6];
            B8 = B8 * this.A[7];
            B9 = B9 * this.A[8];
            B10 = B10 * this.A[9];
            B11 = B11 * this.A[10];
            B12 = B12 * this.A[11];
            B13 = B13 * this.A[12];
            B14 = B14 * this.A[13];
            B15 = B15 * this.A[14];
            B16 = B16 * this.A[15];
            B17 = B17 * this.A[16];
            B18 = B18 * this.A[17];

            // RK3P0 and UU must be set before the DDETAIL call below, because BRAKET uses both.
            RK3P0 = Math.Pow((S2 + S1 * S1), 0.6);
            UU = Math.Pow((S6 + S5 * S5), 0.2);
            // Q2P0 holds the fraction-weighted sum up to here and its square afterwards.
            Q2P0 = Q2P0 * Q2P0;

            // Reference state: 288.71 K and about 0.10156 MPa.
            double T = 5.0 / 9.0 * (60.0 + 459.67);
            double P = 14.73 * 0.006894757;
            DB = DDETAIL(P, T);
            ZB = ZDETAIL(DB, T);
        }

        /// <summary>
        /// Copies the parameters of the current components, in sorted order, from the Id-indexed
        /// tables into the per-component arrays, and sets the gas constant and range limits. HI is
        /// nonzero only for Id 7. Pair entries are copied for I ≤ J from [CID[I], CID[J]], which
        /// lies in the filled upper triangle because CID is ascending.
        /// </summary>
        private void PARAMDL(int NCC, int[] CID)
        {
            // Reset so TEMP reruns on the next ZDETAIL call.
            this.TOLD = 0.0;
            this.RGAS = 8.31451E-3;
            this.TLOW = 0.0;
            this.THIGH = 10000.0;
            this.PLOW = 5.0E-10;
            this.PHIGH = 275;
            this.DHIGH = 12;
            MWX = 0.0;

            for (int I = 0; I < NCC; I++)
            {
                this.CMW[I] = this.CMWB[CID[I]];
                this.RKI[I] = this.RKIB[CID[I]];
                this.EI[I] = this.EIB[CID[I]];
                this.WI[I] = this.WIB[CID[I]];
                this.QI[I] = this.QIB[CID[I]];
                this.HI[I] = 0.0;

                if (CID[I] == 7)
                {
                    this.HI[I] = this.HIB[7];
                }

                this.MI[I] = this.MIB[CID[I]];
                this.DI[I] = this.DIB[CID[I]];

            }

            for (int I = 0; I < NCC; I++)
            {
                for (int J = I; J < NCC; J++)
                {
                    this.BEIJ[I, J] = this.BEIJB[CID[I], CID[J]];
                    this.BKIJ[I, J] = this.BKIJB[CID[I], CID[J]];
                    this.BWIJ[I, J] = this.BWIJB[CID[I], CID[J]];
                    this.BUIJ[I, J] = this.BUIJB[CID[I], CID[J]];
                }
            }
        }

        /// <summary>
        /// Copies the an value of the first 58 equation-of-state entries into A.
        /// </summary>
        private void LoadEquationOfStateParamAn()
        {
            for (int i = 0; i < 58; i++)
            {
                A[i] = this.eqOfStateParam[i].an;
            }
        }

        /// <summary>
        /// Copies eight values for each Id 0–20, treating the Id as the array position in
        /// charParam.
        /// </summary>
        private void LoadCharParam()
        {
            for (int i = 0; i < 21; i++)
            {
                CMWB[i] = charParam[i].MolarMass;
                RKIB[i] = charParam[i].Size;
                EIB[i] = charParam[i].Energy;
                WIB[i] = charParam[i].Orientation;
                QIB[i] = charParam[i].Quadrupole;
                HIB[i] = charParam[i].HighTemp;
                MIB[i] = charParam[i].Dipole;
                DIB[i] = charParam[i].Association;
            }
        }

        /// <summary>
        /// Copies the upper triangle, diagonal included, of each 21×21 table; interG goes to BWIJB
        /// and interU to BUIJB.
        /// </summary>
        private void LoadBinaryInteractionParam()
        {
            for (int i = 0; i < 21; i++)
            {
                for (int j = i; j < 21; j++)
                {
                    BEIJB[i, j] = interEParam[i, j];
                    BKIJB[i, j] = interKParam[i, j];
                    BWIJB[i, j] = interGParam[i, j];
                    BUIJB[i, j] = interUParam[i, j];
                }
            }
        }
    }

    /// <summary>
    /// Id selects the table row; MoleFraction is the raw value, normalized only in Calc's working
    /// array.
    /// </summary>
    public class NaturalGasComponent
    {
        public int Id;
        public double MoleFraction;
        public string Name;

        public NaturalGasComponent(int id, string name, double moleFraction)
        {
            Id = id;
            Name = name;
            MoleFraction = moleFraction;

        }
    }

    /// <summary>
    /// Parameters for one component; AgaDcm reads them by position in charParam, not by Cid.
    /// </summary>
    public class CharacterizationParam
    {
        public int Cid;
        public string Compound;
        public double MolarMass;
        public double Energy;
        public double Size;
        public double Orientation;
        public double Quadrupole;
        public double HighTemp;
        public double Dipole;
        public double Association;

        public CharacterizationParam()
        {

        }

        public CharacterizationParam(int cid, string compound, double molarMass, double energy, double size, double orientation, double quadrupole, double highTemp, double dipole, double association)
        {
            Cid = cid;
            Compound = compound;
            MolarMass = molarMass;
            Energy = energy;
            Size = size;
            Orientation = orientation;
            Quadrupole = quadrupole;
            HighTemp = highTemp;
            Dipole = dipole;
            Association = association;
        }
    }
}
