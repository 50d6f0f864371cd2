/*
 * Computes the gas compressibility factor Z of a natural-gas mixture for each pressure and
 * temperature pair in p and t, writing one value per case into z. The constructor takes the
 * component list and the characterization, interaction and equation-of-state tables from the
 * fluid's agaDcmData. Calculate checks and sizes the arrays, then CalcDCM does the work. CalcDCM
 * builds composition-weighted mixture sums once. Then, for each case, it converts the inputs,
 * brackets the molar density whose computed pressure matches the input pressure, and refines it
 * with a Brent-style root search; ZDetailCalc evaluates Z at each trial density.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// This routine calculates compressibility under satations TP
    /// </summary>
    public class AgaDcmCompressibility : ReferenceEquation
    {

        /// <summary>
        /// Gas constant in MPa·m³/(kmol·K), matching pressure in MPa and temperature in kelvin so
        /// that pressure/(Rgas*T) is a molar density.
        /// </summary>
        private const double Rgas = 0.00831451;
   
        public double[] p;                          //array of pressure (psi)
        public double[] t;                          //array of temperature (degF)
        /// <summary>
        /// Sized by Calculate to Number_of_cases and rebuilt on every call, so earlier results are
        /// dropped.
        /// </summary>
        public double[] z;      //array of compressibility

        public int Number_of_cases;
        /// <summary>
        /// Each component's Id indexes charParam and both dimensions of the four interaction
        /// matrices below.
        /// </summary>
        public NaturalGasComponent[] gasComp;
        public CharacterizationParam[] charParam;
        public CriticalParam[] critParam;
        public double[,] interEParam;
        public double[,] interUParam;
        public double[,] interKParam;
        
        public double[,] interGParam;
        /// <summary>
        /// CalcDCM reads entries 0 through 57, so the array must hold at least 58 items.
        /// </summary>
        public EquationOfStateParam[] eqOfStateParam;
        /// <summary>
        /// Component count, set from gasComp.Length in Calculate before CalcDCM runs.
        /// </summary>
        public int NCC;

        public AgaDcmCompressibility(FluidParams fluid, PrimaryElementParams pe)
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
        }

       
        /// <summary>
        /// Replaces the p and t arrays with single-entry arrays, so any arrays set on the instance
        /// before are discarded and z holds one value.
        /// </summary>
        public override double Calculate(double p,double t) 
        {
            this.p = new double[] {p};
            this.t = new double[] {t};
            Calculate();
            return z[0];

        }

        /// <summary>
        /// p, t, gasComp and charParam must be set before this runs; it throws
        /// ArgumentNullException if any of them is null.
        /// </summary>
        public override void Calculate()
        {
            if(gasComp==null || charParam ==null || p==null || t==null)
            {
                throw new ArgumentNullException("gasComp or charParam or p or t was not initialized.");
            }

            NCC = gasComp.Length;
            Number_of_cases = p.Length;
            z = new double[Number_of_cases];

            CalcDCM();

        }

        private void CalcDCM()
        {
            // Working arrays hold 21 components, so a composition with more than 21 entries runs
            // past their bounds.
            string[] name = new string[21];
            double[] mm = new double[21];
            double[] size = new double[21];
            double[] energy = new double[21];
            double[] orient = new double[21];
            double[] quadr = new double[21];
            double[] tempr = new double[21];
            double[] dipol = new double[21];
            double[] assoc = new double[21];
            double[,] epsil = new double[21, 21];
            double[,] cappK = new double[21, 21];
            double[,] gamma = new double[21, 21];
            double[,] cappU = new double[21, 21];
            int[] comp = new int[21];
            double[] moleF = new double[21];
            double Bmix = 0;
            double y, an, SUMF, SFW, RK3P, RK3ZM, Q3;
            double Cmix = 0, Dmix = 0, Omix = 0, Umix = 0, Q1 = 0, Q2 = 0, Q6 = 0;
            double SQE = 0, SQUQ = 0, SMM5 = 0, S05 = 0, S025 = 0, S075 = 0, S0225 = 0, S0375 = 0, S0475 = 0, S0275 = 0, S035 = 0, S0775 = 0, S06 = 0, S07SK4 = 0, S075K4 = 0;
            double S08 = 0, S09 = 0, S055 = 0;
            double[] FN = new double[57 + 1];
            double SWL, QO, DZERO, CMIN, EPS_A, DCLog, ZMax, STEP, ITT, Z1A, Z2A, Xnew, Pnew, DummyT;
            double DELTA = 0, fz = 0, Low = 0, High = 0, PLow = 0, PHigh = 0;
            int ISGN = 0, I, I2, NMAX;
            double EQA_plus;
            double EQA_minus;
            double SumI = 0;
            double A, B, C, D, E, S, fa, fb, fc, P, Q, R, XM, TOL1;

            // Gathers each component's mole fraction and characterization values by its Id into
            // position-indexed arrays.
            for (int IX = 0; IX < NCC; IX++)
            {

                comp[IX] = gasComp[IX].Id;
                name[IX] = gasComp[IX].Name;
                moleF[IX] = gasComp[IX].MoleFraction;
                SumI = SumI + moleF[IX];
                mm[IX] = charParam[comp[IX]].MolarMass;
                size[IX] = charParam[comp[IX]].Size;
                energy[IX] = charParam[comp[IX]].Energy;
                orient[IX] = charParam[comp[IX]].Orientation;
                quadr[IX] = charParam[comp[IX]].Quadrupole;
                tempr[IX] = charParam[comp[IX]].HighTemp;
                dipol[IX] = charParam[comp[IX]].Dipole;
                assoc[IX] = charParam[comp[IX]].Association;
            }
            // Only the upper triangle (JX >= IX) is filled, and the pair loop below reads only
            // that triangle.
            for (int IX = 0; IX < NCC; IX++)
            {
                for (int JX = IX; JX < NCC; JX++)
                {
                    epsil[IX, JX] = interEParam[comp[IX], comp[JX]];
                    cappK[IX, JX] = interKParam[comp[IX], comp[JX]];
                    gamma[IX, JX] = interGParam[comp[IX], comp[JX]];
                    cappU[IX, JX] = interUParam[comp[IX], comp[JX]];
                }
            }
            for (int IX = 0; IX < NCC; IX++)
            {
                Bmix = Bmix + moleF[IX] * mm[IX];
            }
            for (int IX = 0; IX < NCC; IX++)
            {
                // Pure-component mixture sums: size and energy are weighted at power 2.5 so that
                // their squares give the power-5 terms used for RK3P and RK3ZM.
                Cmix = Cmix + moleF[IX] * Math.Pow(size[IX], 2.5);
                Omix = Omix + moleF[IX] * Math.Pow(energy[IX], 2.5);
                Q1 = Q1 + moleF[IX] * orient[IX];
                Q2 = Q2 + moleF[IX] * quadr[IX];
                Q6 = Q6 + Math.Pow(moleF[IX], 2) * tempr[IX];
                for (int JX = IX; JX < NCC; JX++)
                {
                    // Off-diagonal pairs count twice because only the upper triangle is visited;
                    // for mole fractions 0.9 and 0.1 the weights are 0.81, 0.01 and 0.18, summing
                    // to 1.
                    if (IX == JX) SUMF = moleF[IX] * moleF[JX];
                    else SUMF = 2 * moleF[IX] * moleF[JX];
                    
                    ISGN = ISGN + 1;
                    // These binary corrections are skipped when the interaction parameter is 1
                    // because their factor would be zero.
                    if (cappK[IX,JX] != 1) Dmix = Dmix + SUMF * (Math.Pow(cappK[IX, JX], 5) - 1) * Math.Pow(size[IX]*size[JX], 2.5);
                    if (cappU[IX, JX] != 1) Umix = Umix + SUMF * (Math.Pow(cappU[IX, JX], 5) - 1) * Math.Pow(energy[IX]*energy[JX], 2.5);
                    if (gamma[IX, JX] != 1) Q1 = Q1 + SUMF * (gamma[IX, JX] - 1) * (orient[IX] + orient[JX]) / 2.0;
                    EQA_plus = epsil[IX, JX] * Math.Pow(energy[IX] * energy[JX], 0.5);
                    EQA_minus = gamma[IX, JX] * (orient[IX] + orient[JX]) / 2.0;
                    // SFW is the pair weight times the geometric mean of the two components' size
                    // cubed; every sum below is scaled by it.
                    SFW = SUMF * Math.Pow(Math.Pow(size[IX], 3) * Math.Pow(size[JX], 3), 0.5);
                    SQE = SQE + SFW;
                    SQUQ = SQUQ + SFW * Math.Pow(EQA_plus, 0.5);
                    SMM5 = SMM5 + SFW * EQA_plus;
                    S05 = S05 + SFW * Math.Pow(EQA_plus, 3.5);
                    S025 = S025 + SFW * EQA_minus / Math.Pow(EQA_plus, 0.5);
                    S075 = S075 + SFW * EQA_minus * Math.Pow(EQA_plus, 4.5);
                    S0225 = S0225 + SFW * quadr[IX] * quadr[JX] * Math.Pow(EQA_plus, 0.5);
                    S0375 = S0375 + SFW * dipol[IX] * dipol[JX] * Math.Pow(EQA_plus, 7.5);
                    S0475 = S0475 + SFW * dipol[IX] * dipol[JX] * Math.Pow(EQA_plus, 9.5);
                    S0275 = S0275 + SFW * assoc[IX] * assoc[JX] * Math.Pow(EQA_plus, 6);
                    S035 = S035 + SFW * assoc[IX] * assoc[JX] * Math.Pow(EQA_plus, 12);
                    S0775 = S0775 + SFW * assoc[IX] * assoc[JX] * Math.Pow(EQA_plus, 12.5);
                    S06 = S06 + SFW * (Math.Pow(tempr[IX], 0.5) * Math.Pow(tempr[JX], 0.5)) / Math.Pow(EQA_plus, 6);
                    S07SK4 = S07SK4 + SFW * Math.Pow(EQA_plus, 2);
                    S075K4 = S075K4 + SFW * Math.Pow(EQA_plus, 3);
                    S08 = S08 + SFW * quadr[IX] * quadr[JX] * Math.Pow(EQA_plus, 2);
                    S09 = S09 + SFW * Math.Pow(EQA_plus, 2);
                    S055 = S055 + SFW * Math.Pow(EQA_plus, 11);

                }

            }
            // Each pair sum gets its own equation-of-state constant from entries 0 to 17; the
            // per-case temperature powers are applied in SWL.
            SQE = SQE * eqOfStateParam[0].an;
            SQUQ = SQUQ * eqOfStateParam[1].an;
            SMM5 = SMM5 * eqOfStateParam[2].an;
            S05 = S05 * eqOfStateParam[3].an;
            S025 = S025 * eqOfStateParam[4].an;
            S075 = S075 * eqOfStateParam[5].an;
            S0225 = S0225 * eqOfStateParam[6].an;
            S0375 = S0375 * eqOfStateParam[7].an;
            S0475 = S0475 * eqOfStateParam[8].an;
            S0275 = S0275 * eqOfStateParam[9].an;
            S035 = S035 * eqOfStateParam[10].an;
            S0775 = S0775 * eqOfStateParam[11].an;
            S06 = S06 * eqOfStateParam[12].an;
            S07SK4 = S07SK4 * eqOfStateParam[13].an;
            S075K4 = S075K4 * eqOfStateParam[14].an;
            S08 = S08 * eqOfStateParam[15].an;
            S09 = S09 * eqOfStateParam[16].an;
            S055 = S055 * eqOfStateParam[17].an;
            // Mixture size and energy parameters; for a pure component with no binary corrections,
            // RK3P reduces to size cubed and RK3ZM to energy.
            RK3P = Math.Pow(Dmix + Math.Pow(Cmix, 2), 0.6);
            RK3ZM = Math.Pow(Umix + Math.Pow(Omix, 2), 0.2);
            Q3 = Math.Pow(Q2, 2);
            for (I2 = 0; I2 < Number_of_cases; I2++)
            {
                double pTemp = p[I2];
                // Converts °F to kelvin; 60°F gives (60-32)/1.8+273.15 = 288.706 K.
                y = (t[I2] - 32) / 1.8 + 273.15;
                // Converts psi to MPa; 1000 psi gives about 6.895 MPa.
                an = pTemp / 145.03774389728312;
                // SWL divides each scaled pair sum by the matching power of temperature and
                // becomes the coefficient of density in ZDetailCalc.
                SWL = SQE + SQUQ / Math.Pow(y, 0.5) + SMM5 / y + S05 / Math.Pow(y, 3.5) + S025 * Math.Pow(y, 0.5);
                SWL = SWL + S075 / Math.Pow(y, 4.5) + S0225 / Math.Pow(y, 0.5) + S0375 / Math.Pow(y, 7.5) + S0475 / Math.Pow(y, 9.5);
                SWL = SWL + S0275 / Math.Pow(y, 6) + S035 / Math.Pow(y, 12) + S0775 / Math.Pow(y, 12.5) + S06 * Math.Pow(y, 6);
                SWL = SWL + S07SK4 / Math.Pow(y, 2) + S075K4 / Math.Pow(y, 3) + S08 / Math.Pow(y, 2) + S09 / Math.Pow(y, 2) + S055 / Math.Pow(y, 11);

                // Temperature-dependent coefficients use the reduced temperature y/RK3ZM, and some
                // are scaled by Q1, Q3 or Q6; only entries 12 through 57 are filled and read.
                FN[12] = eqOfStateParam[12].an * Q6 * Math.Pow(y / RK3ZM, 6);
                FN[13] = eqOfStateParam[13].an / Math.Pow(y / RK3ZM, 2);
                FN[14] = eqOfStateParam[14].an / Math.Pow(y / RK3ZM, 3);
                FN[15] = eqOfStateParam[15].an * Q3 / Math.Pow(y / RK3ZM, 2);
                FN[16] = eqOfStateParam[16].an / Math.Pow(y / RK3ZM, 2);
                FN[17] = eqOfStateParam[17].an / Math.Pow(y / RK3ZM, 11);
                FN[18] = eqOfStateParam[18].an * Math.Pow(y / RK3ZM, 0.5);
                FN[19] = eqOfStateParam[19].an / Math.Pow(y / RK3ZM, 0.5);
                FN[20] = eqOfStateParam[20].an;
                FN[21] = eqOfStateParam[21].an / Math.Pow(y / RK3ZM, 4);
                FN[22] = eqOfStateParam[22].an / Math.Pow(y / RK3ZM, 6);
                FN[23] = eqOfStateParam[23].an / Math.Pow(y / RK3ZM, 21);
                FN[24] = eqOfStateParam[24].an * Q1 / Math.Pow(y / RK3ZM, 23);
                FN[25] = eqOfStateParam[25].an * Q3 / Math.Pow(y / RK3ZM, 22);
                FN[26] = eqOfStateParam[26].an * Q6 * (y / RK3ZM);
                FN[27] = eqOfStateParam[27].an * Q3 * Math.Pow(y / RK3ZM, 0.5);
                FN[28] = eqOfStateParam[28].an * Q1 / Math.Pow(y / RK3ZM, 7);
                FN[29] = eqOfStateParam[29].an * Q6 * (y / RK3ZM);
                FN[30] = eqOfStateParam[30].an / Math.Pow(y / RK3ZM, 6);
                FN[31] = eqOfStateParam[31].an * Q1 / Math.Pow(y / RK3ZM, 4);
                FN[32] = eqOfStateParam[32].an * Q1 / (y / RK3ZM);
                FN[33] = eqOfStateParam[33].an * Q1 / Math.Pow(y / RK3ZM, 9);
                FN[34] = eqOfStateParam[34].an * Q6 * Math.Pow(y / RK3ZM, 13);
                FN[35] = eqOfStateParam[35].an / Math.Pow(y / RK3ZM, 21);
                FN[36] = eqOfStateParam[36].an * Q3 / Math.Pow(y / RK3ZM, 8);
                FN[37] = eqOfStateParam[37].an * Math.Pow(y / RK3ZM, 0.5);
                FN[38] = eqOfStateParam[38].an;
                FN[39] = eqOfStateParam[39].an / Math.Pow(y / RK3ZM, 2);
                FN[40] = eqOfStateParam[40].an / Math.Pow(y / RK3ZM, 7);
                FN[41] = eqOfStateParam[41].an * Q3 / Math.Pow(y / RK3ZM, 9);
                FN[42] = eqOfStateParam[42].an / Math.Pow(y / RK3ZM, 22);
                FN[43] = eqOfStateParam[43].an / Math.Pow(y / RK3ZM, 23);
                FN[44] = eqOfStateParam[44].an / (y / RK3ZM);
                FN[45] = eqOfStateParam[45].an / Math.Pow(y / RK3ZM, 9);
                FN[46] = eqOfStateParam[46].an * Q3 / Math.Pow(y / RK3ZM, 3);
                FN[47] = eqOfStateParam[47].an / Math.Pow(y / RK3ZM, 8);
                FN[48] = eqOfStateParam[48].an * Q3 / Math.Pow(y / RK3ZM, 23);
                FN[49] = eqOfStateParam[49].an / Math.Pow(y / RK3ZM, 1.5);
                FN[50] = eqOfStateParam[50].an * Q1 / Math.Pow(y / RK3ZM, 5);
                FN[51] = eqOfStateParam[51].an * Q3 * Math.Pow(y / RK3ZM, 0.5);
                FN[52] = eqOfStateParam[52].an / Math.Pow(y / RK3ZM, 4);
                FN[53] = eqOfStateParam[53].an * Q1 / Math.Pow(y / RK3ZM, 7);
                FN[54] = eqOfStateParam[54].an / Math.Pow(y / RK3ZM, 3);
                FN[55] = eqOfStateParam[55].an * Q1;
                FN[56] = eqOfStateParam[56].an / (y / RK3ZM);
                FN[57] = eqOfStateParam[57].an * Q3;

                // Tolerances: EPS_A is a relative pressure tolerance, CMIN is a relative density
                // tolerance, and DZERO feeds the minimum Brent step; NMAX caps both searches.
                EPS_A = 1E-6; CMIN = 1E-6; DZERO = 3E-10; ZMax = 0;
                NMAX = 200;
                DCLog = 2;
                // QO is a density ceiling for the bracketing search, widened twentyfold when
                // temperature is above 1.2593 times RK3ZM.
                QO = 1 / RK3P;
                if (y > 1.2593 * RK3ZM) QO = 20 * QO;
                // DELTA is the ideal-gas density; for 6.895 MPa at 288.706 K it is
                // 6.895/(0.00831451*288.706) ≈ 2.872.
                DELTA = an / (Rgas * y);
                fz = ZDetailCalc(SWL, DELTA, FN, RK3P);
                DummyT = fz * DELTA * Rgas * y;
   
                // If the pressure computed at the ideal density already exceeds the target, the
                // root lies between zero density and DELTA.
                if (DummyT > an) {
                    Low = 0; PLow = 0; High = DELTA; PHigh = DummyT;
                } else {
                
                    // Otherwise the search walks upward from DELTA with a first step of one tenth
                    // of DELTA, tracking the last density and pressure below the target.
                    Z1A = DELTA; Z2A = DummyT; STEP = an / (Rgas * y) / 10; ITT = 0; I = 0;
                    while (ITT < NMAX) {
                        Xnew = Z1A + STEP;
                        // On first passing the ceiling, the step is cut to 5% of the remaining gap
                        // plus DELTA/20 without evaluating, and ZMax blocks a second cut in a row.
                        if (Xnew > QO && ZMax != 2) {
                            ZMax = 2; STEP = 0.05 * (QO - Z1A) + an / (Rgas * y) / 20; ITT = ITT + 1;
                        } else {
                            fz = ZDetailCalc(SWL, Xnew, FN, RK3P);
                            Pnew = fz * Xnew * Rgas * y;
                            ZMax = 0;

                            // The first density whose pressure exceeds the target closes the
                            // bracket, with the previous point as its low end.
                            if (Pnew > an) {
                                Low = Z1A; PLow = Z2A; High = Xnew; PHigh = Pnew;
                                break;
                            }
                            // While pressure keeps rising, the step doubles (DCLog is 2); a point
                            // that does not raise pressure only advances the counter I, which
                            // throws after 1000.
                            if (Pnew > Z2A && ZMax == 0) {
                                STEP = DCLog * STEP; Z1A = Xnew; Z2A = Pnew; ITT = ITT + 1;
                            } else if ((I = I + 1) > 1000) {
                                throw new AgaDcmException();
                            }
                        }
                    }
                }
                // Brent-style search for the density where computed pressure minus target is zero,
                // starting from the bracketing pair.
                D = 0; S = 0; E = 0; P = 0; XM = 0; Q = 0; R = 0; TOL1 = 0;
                A = Low; B = High; fa = PLow - an; fb = PHigh - an; fc = fb; C = B;
                for (I = 1; I < NMAX; I++) {
                    // When B and C have residuals of the same sign, C is reset to A so that B and
                    // C again bracket the root.
                    if (fb * fc > 0) {
                        C = A; fc = fa; D = B - A; E = D;
                    }
                    // Swaps so that B always holds the point with the smaller residual, which is
                    // the current best estimate.
                    if (Math.Abs(fc) < Math.Abs(fb)) {
                        A = B; B = C; C = A;
                        fa = fb; fb = fc; fc = fa;
                    }
                    // TOL1 is the smallest step allowed, relative to the size of B.
                    TOL1 = 2 * DZERO * Math.Abs(B) + 0.5 * CMIN * Math.Abs(B);
                    XM = 0.5 * (C - B);
                    // Stops when the residual is under 1e-6 of the target pressure or the bracket
                    // is narrower than 1e-6 of B.
                    if (Math.Abs(fb) < EPS_A * an || Math.Abs(C - B) < CMIN * Math.Abs(B)) break;
                    if (Math.Abs(fa) > Math.Abs(fb)) {
                        if (TOL1 < Math.Abs(E)) {
                            S = fb / fa;
                            // With only two distinct points a secant step is used; otherwise
                            // inverse quadratic interpolation through A, B and C.
                            if (A == C) {
                                P = 2 * XM * S;
                                Q = 1 - S;
                            } else {
                                Q = fa / fc;
                                R = fb / fc;
                                P = S * (2 * XM * Q * (Q - R) - (B - A) * (R - 1));
                                Q = (Q - 1) * (R - 1) * (S - 1);
                            }
                            if (P > 0) Q = -Q;
                            P = Math.Abs(P);
                            // The interpolated step is taken only if it stays inside the bracket
                            // and is less than half the step before the last; otherwise the search
                            // bisects.
                            if (2 * P < 3 * XM * Q - Math.Abs(TOL1 * Q) && 2 * P < Math.Abs(E * Q)) {
                                E = D; D = P / Q;
                            } else {
                                D = XM; E = D;
                            }
                        } else {
                            D = XM; E = D;
                        }
                    } else {
                        D = XM; E = D;
                    }
                    A = B; fa = fb;
                    // Steps of at most TOL1 are raised to TOL1 in the direction of C so that B
                    // keeps moving.
                    if (Math.Abs(D) > TOL1) B = B + D; else B = B + Math.Abs(XM) / XM * TOL1;
                    fz = ZDetailCalc(SWL, B, FN, RK3P); fb = fz * B * Rgas * y - an;
                }
                // Z is evaluated at the final density B, whether the loop converged or reached
                // NMAX.
                fz = ZDetailCalc(SWL, B, FN, RK3P);
                z[I2] = fz;
            }
        }

        /// <summary>
        /// Returns Z at molar density X: one plus the linear term Bmix*X plus density-series terms
        /// in the reduced density a = RK3P0*X, many damped by exp(-a^k) for k from 1 to 4; CalcDCM
        /// passes SWL as Bmix.
        /// </summary>
        private double ZDetailCalc(double Bmix, double X, double[] FN, double RK3P0)
        { 
            double a = RK3P0 * X;
            double b = Math.Pow(a, 2);
            double c = Math.Pow(a, 3);
            double d = Math.Pow(a, 4);
            double e = Math.Pow(a, 5);
            double f = Math.Pow(a, 6);
            double h = Math.Pow(a, 7);
            double i = Math.Pow(a, 8);
            double j = Math.Pow(a, 9);
            double k = Math.Exp(-a);
            double m = Math.Exp(-b);
            double n = Math.Exp(-c);
            double q = Math.Exp(-d);
            
            return 1 + Bmix * X + FN[12] * a * (n - 1 - 3 * c * n) + (FN[13] + FN[14] + FN[15]) * a * (m - 1 - 2 * b * m
            ) + (FN[16] + FN[17]) * a * (q - 1 - 4 * d * q) + (FN[18] + FN[19]) * b * 2 + (FN[20] + FN[21] + FN[22]
            ) * b * (2 - 2 * b) * m + (FN[23] + FN[24] + FN[25]) * b * (2 - 4 * d) * q + FN[26] * b * (2 - 4 * d) 
            * q + FN[27] * c * 3 + (FN[28] + FN[29]) * c * (3 - a) * k + (FN[30] + FN[31]) * c * (3 - 2 * b) * m 
            + (FN[32] + FN[33]) * c * (3 - 3 * c) * n + (FN[34] + FN[35] + FN[36]) * c * (3 - 4 * d) * q + (FN[37] 
            + FN[38]) * d * 4 + (FN[39] + FN[40] + FN[41]) * d * (4 - 2 * b) * m + (FN[42] + FN[43]) * d * (4 
            - 4 * d) * q + FN[44] * e * 5 + (FN[45] + FN[46]) * e * (5 - 2 * b) * m + (FN[47] + FN[48]) * e * (5 
            - 4 * d) * q + FN[49] * f * 6 + FN[50] * f * (6 - 2 * b) * m + FN[51] * h * 7 + FN[52] * h * (7 - 2 * b)
            * m + FN[53] * i * (8 - a) * k + (FN[54] + FN[55]) * i * (8 - 2 * b) * m + (FN[56] + FN[57]) * j * (9 -
             2 * b) * m;
        }

    }
}
