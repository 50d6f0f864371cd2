using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Base class for AGA GCM Report No.8 methods.
    /// </summary>
    public abstract class AgaGcm : ReferenceEquation
    {
        #region Protected Constants

        /// <summary>
        /// Base conditions are 60 °F and 14.73 psia. CalculateGCM converts both to kelvin and
        /// megapascals before it passes them to CHARGS.
        /// </summary>
        protected const double baseTemperature = 60;
        protected const double basePressure = 14.73;

        #endregion

        #region Protected Fields

        /// <summary>
        /// TOLD is the temperature of the last full VIRGS pass. BBMIX and CCMIX hold the B and C
        /// mixture values cached for that temperature.
        /// </summary>
        protected double TOLD;
        protected double BBMIX;
        protected double CCMIX;
        protected int PROG;
        protected double RGAS;
        protected double MWX;
        /// <summary>
        /// Index 0 of each 5-element array is the characterized hydrocarbon. Indices 1 to 4 are N2,
        /// CO2, H2 and CO, in the order CalculateGCM fills X.
        /// </summary>
        protected double[,] B0 = new double[5, 5];
        protected double[,] B1 = new double[5, 5];
        protected double[,] B2 = new double[5, 5];
        protected double[,] BB = new double[3, 3];
        protected double[,] C0 = new double[5, 5];
        protected double[,] C1 = new double[5, 5];
        protected double[,] C2 = new double[5, 5];
        protected double[] MW = new double[5];
        protected double[] XX = new double[5];
        protected double[] X = new double[5];
        public double MR;
        protected double DHIGH;
        protected double PLOW;
        protected double PHIGH;
        protected double TLOW;
        protected double THIGH;
        protected double d;
        protected double z;
        public double p; //Single pressure input sent from GUI
        public double t; 
        public double Hch;
        public double Xch;
        private string ErrorMessage;
        #endregion

        #region Public Fields

        public FluidParams.AgaGcmData agaGcmData;

        #endregion

        #region Private Fields

        /// <summary>
        /// counter is never reset in the code shown. The iterations of both CHARGS methods, over
        /// the life of the instance, count toward MAX_COUNTER.
        /// </summary>
        protected int counter;
        protected int MAX_COUNTER = 100000;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance of AgaGcm class and initializes the base class
        /// parameters.
        /// </summary>
        /// <param name="fluid">fluid parameters.</param>
        /// <param name="primaryElement">primary element parameters.</param>
        public AgaGcm(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.agaGcmData = fluid.agaGcmData;
        }

        #endregion

        #region Private Methods

        protected enum GcmMethod
        {
            /// <summary>
            /// Method 1 for off-spec gases.
            /// </summary>
            Method1 = 1,
            /// <summary>
            /// Method 2 for off-spec gases.
            /// </summary>
            Method2 = 2,
        }

        /// <summary>
        /// Calculate all GCM methods parameters.
        /// </summary>
        /// <param name="method">method to be used.</param>
        protected void CalculateGCM(GcmMethod method)
        {
            // ErrorMessage is cleared first so that a failure from an earlier call cannot raise an
            // exception on this call.
            this.ErrorMessage = String.Empty;
            int ERRNUM = 0;
            // PARAMGS must run before CHARGS, because CHARGS reads RGAS, MW and the BB, B and C
            // tables that PARAMGS fills.
            PARAMGS();

            double TR = Units.Convert(Units.DegreesFahrenheit,
                Units.DegreesKelvin, baseTemperature);
            // TGR and TR hold the same base temperature. CHARGS takes it three times: as the
            // heating-value reference, as the delivery temperature and as the relative-density
            // reference.
            double TGR = Units.Convert(Units.DegreesFahrenheit,
               Units.DegreesKelvin, baseTemperature);
            //Kpa==> mega pascal
            double PGR = Units.Convert(Units.PressurePsi, Units.PressureKPa,
                basePressure) / 1000; 

            //Relative Density
            double GR =  this.agaGcmData.relDensity;
            //Heating Value
            double HV = (this.agaGcmData.heatValue * 1.055056 / 28.316846592);

            // The mole fractions come in as percent and are divided by 100. X[0] is a placeholder
            // until CHARGS solves for the characterized component.
            X[0] = 0.0;
            X[1] = agaGcmData.molFracN2 / 100;
            X[2] = agaGcmData.molFracCO2 / 100;
            X[3] = agaGcmData.molFracH / 100;
            X[4] = agaGcmData.molFracCO / 100;

            //Initialize the compressibility parameters
            double ZB = 0.0;
            double DB = 0.0;
            // ERRNUM is not checked after this call. A failure only shows up through ErrorMessage,
            // which is tested after the density and Z have been computed.
            CHARGS((int)method, HV, GR, TGR, TR, PGR, TR, PGR, ref ZB, ref DB, ref ERRNUM);
            
            double t1 = Units.Convert(Units.DegreesFahrenheit,
               Units.DegreesKelvin, t);
            double p1 = Units.Convert(Units.PressurePsi, Units.PressureKPa,
                p) / 1000; //Kpa==> mega pascal

            // DGROSS returns molar density in kmol/m3. It returns 0 when no root is bracketed or
            // none is found in 100 steps, and z is then 1.
            d = DGROSS(p1, t1);
            z = ZGROSS(d, t1);
            // Multiplying by the molecular weight gives kg/m3, and dividing by 16.01846 converts
            // that to lbm/ft3.
            d = d * MWX / 16.01846;
            if (ErrorMessage != string.Empty)
            {
                throw new AgaGcmISOPhysPropsCalculationException(ErrorMessage);
            }
        }


        /// <summary>
        /// VIRGS gives the second (BMIX) and third (CMIX) virial coefficients of the mixture at T.
        /// With OPT 0 it first recomputes BCH from B0/B1/B2[0,0]. With OPT 1 it uses the BCH passed
        /// in and skips C and the cache.
        /// </summary>
        protected void VIRGS(double T, ref double BMIX, ref double CMIX,
            ref double BCH, int OPT, ref int ERRNUM)
        {
            //T Temperature (K).
            //BMIX b for the gas mixture (m**3/kmol).
            //CMIX c for the gas mixture (m**6/kmol**2).
            //BCH b for the composition of the characterized component.
            //OPT
            //  = 0 Calculating all b and c data
            //  = 1 Calculating onlyy b data
            //  = 99 Calculating onlyy C data
            //ERRNUM
            //  = 0 Normal Mode
            //  = 1 Calculation error in procedure VIRGS.

            if (T == TOLD)
            {
                BMIX = BBMIX;
                CMIX = CCMIX;
                return;
            }
            else
            {
                double XX = X[0] * X[0];
                double YY = X[1] * X[1];
                double ZZ = X[2] * X[2];
                double WW = X[3] * X[3];
                double VV = X[4] * X[4];

                if (OPT == 0)
                {
                    BCH = B0[0, 0] + T * (B1[0, 0] + B2[0, 0] * T);
                }

                double B11 = B0[1, 1] + T * (B1[1, 1] + B2[1, 1] * T);
                double B22 = B0[2, 2] + T * (B1[2, 2] + B2[2, 2] * T);
                double B33 = B0[3, 3] + T * (B1[3, 3] + B2[3, 3] * T);
                double B44 = B0[4, 4] + T * (B1[4, 4] + B2[4, 4] * T);

                // The B02 cross term takes the square root of B22*BCH, so a product with mixed
                // signs is rejected before Math.Sqrt can return NaN.
                if (B22 * BCH < 0.0)
                {
                    ErrorMessage = "VIRGS: SQRT NEGATIVE";
                    ERRNUM = 1;
                    return;
                }

                double B01 = (0.72 + 0.00001875 * (320.0 - T) * (320.0 - T)) * (B11 + BCH) / 2.0;
                double B02 = -0.865 * Math.Sqrt(B22 * BCH);
                double B03 = B0[0, 3] + T * (B1[0, 3] + B2[0, 3] * T);
                double B04 = B0[0, 4] + T * (B1[0, 4] + B2[0, 4] * T);
                double B12 = B0[1, 2] + T * (B1[1, 2] + B2[1, 2] * T);
                double B13 = B0[1, 3];
                BMIX = BCH * XX + B11 * YY + B22 * ZZ + B33 * WW + B44 * VV +
                    2.0 * B01 * X[0] * X[1] + 2.0 * B02 * X[0] * X[2] + 2.0 * B03 * X[0] * X[3] +
                    2.0 * B04 * X[0] * X[4] + 2.0 * B12 * X[1] * X[2] + 2.0 * B13 * X[1] * X[3];

                // An OPT 1 call returns before TOLD is updated. The BCH-only passes made inside
                // CHARGS therefore never fill the cache.
                if (OPT == 1)
                {
                    return;
                }

                TOLD = T;
                BBMIX = BMIX;
                double AI = 0.92 + 0.0013 * (T - 270.0);
                double BIJK = 1.0 / 3.0;
                double C00 = C0[0, 0] + T * (C1[0, 0] + C2[0, 0] * T);
                double C11 = C0[1, 1] + T * (C1[1, 1] + C2[1, 1] * T);
                double C22 = C0[2, 2] + T * (C1[2, 2] + C2[2, 2] * T);
                // C00 and C22 appear under cube roots in the cross terms below. Negative values
                // are rejected here even though C11 and C33 are not checked.
                if (C00 < 0.0 || C22 < 0.0)
                {
                    ErrorMessage = "VIRGS: Invalid TERM in VIRGS";
                    ERRNUM = 1;
                    return;
                }

                double C33 = C0[3, 3] + T * (C1[3, 3] + C2[3, 3] * T);
                double C04 = 3 * (C0[0, 4] + T * (C1[0, 4] + C2[0, 4] * T));
                double C12 = 3 * (C0[1, 2] + T * (C1[1, 2] + C2[1, 2] * T));
                double C21 = 3 * (C0[2, 1] + T * (C1[2, 1] + C2[2, 1] * T));
                CMIX = C00 * XX * X[0] + C11 * YY * X[1] + C22 * ZZ * X[2] + C33 * WW * X[3] +
                       C12 * YY * X[2] + C21 * ZZ * X[1] + C04 * XX * X[4] + AI * 3.0 * XX * X[1] * Math.Pow(C00 * C00 * C11, BIJK) +
                       AI * 3.0 * YY * X[0] * Math.Pow(C00 * C11 * C11, BIJK) + 0.92 * 3 * XX * X[2] * Math.Pow(C00 * C00 * C22, BIJK) +
                       0.92 * 3.0 * ZZ * X[0] * Math.Pow(C00 * C22 * C22, BIJK) + 1.2 * 3.0 * XX * X[3] * Math.Pow(C00 * C00 * C33, BIJK) +
                       2.2 * 3.0 * X[0] * X[1] * X[2] * Math.Pow(C00 * C11 * C22, BIJK);

                CCMIX = CMIX;
            }
        }


        ///<summary>
        /// Compressibility is a function of pressure and temperature,
        /// it also depends on composition of the gas. For predicting the physical
        /// behavior of natural gases, the composition of natural gas defines its
        /// properties more specifically than the components of other substances.
        /// The AGA-NX-19 method uses the gas gravity, the gas heat value and the
        /// composition of the predominant inert gases to specify the composition of
        /// the gas. The fundamental assumption of the method is that natural gases
        /// may be considered mixtures of methane and an imaginary characterized component
        /// which has properties equivalent to all higher carbon number components. In
        /// this case the gas mixture is considered to be comprised of: methane, the
        /// characterized component, nitrogen, carbon dioxide, hydrogen and carbon monoxide.
        /// Then the pressure volume temperaure behavior of the gas is represented
        /// using a virial equation of state with cross virial coefficients obtained by
        /// using the procedures recommended by Prausnitz et al (1). The characterized
        /// component has its mole fraction and the mole fractions of the other five
        /// components normalized in order to specify the composition of the characterized
        /// component.
        ///
        /// (The values used for b are the same for the AGA-8 and SGERG 1988 methods
        /// and the difference between the methods lies in the c equation). If only the
        /// second virial coefficient is used the equations for compressibility become the same as the NX-19 method.
        ///</summary>
        protected void PARAMGS()
        {
            //
            //       PARAMETERS NEEDED TO COMPUTE VIRIAL COEFFICIENTS AND COMPRESSIBILITIES OF GAS MIXTURES
            //
            //       Physical Constants - RGAS
            RGAS = 0.00831451;
            //       Component Molecular Weights - MW(1-5)
            MW[1] = 28.0135;
            MW[2] = 44.01;
            MW[3] = 2.0159;
            MW[4] = 28.01;
            //       Quadratic Fitting Coefficients for Second Virial Coefficients - B0i1B1i2B2i
            B0[1, 1] = -0.1446;
            B1[1, 1] = 0.00074091;
            B2[1, 1] = -9.1195E-07;
            B0[2, 2] = -0.86834;
            B1[2, 2] = 0.0040376;
            B2[2, 2] = -5.1657E-06;
            B0[3, 3] = -0.00110596;
            B1[3, 3] = 8.13385E-05;
            B2[3, 3] = -9.8722E-08;
            B0[4, 4] = -0.13082;
            B1[4, 4] = 0.00060254;
            B2[4, 4] = -6.443E-07;
            B0[1, 2] = -0.339693;
            B1[1, 2] = 0.00161176;
            B2[1, 2] = -2.04429E-06;

            B0[0, 3] = -0.052128;
            B1[0, 3] = 0.00027157;
            B2[0, 3] = -0.00000025;
            B0[0, 4] = -0.068729;
            B1[0, 4] = -0.00000239381;
            B2[0, 4] = 0.000000518195;
            B0[1, 3] = 0.012;
            //        |-----AGA-8-----|-----SGERG------|-------NX19-------|
            //       Linear Fitting Coefficients for Cross-Third Virial Coefficients - BBij
            BB[0, 0] = -0.425468;
            BB[1, 0] = 0.000877118;
            BB[2, 0] = -0.000000824747;
            BB[0, 1] = 0.002865;
            BB[1, 1] = -0.00000556281;
            BB[2, 1] = 4.31436E-09;
            BB[0, 2] = -0.00000462073;
            BB[1, 2] = 8.8151E-09;
            BB[2, 2] = -6.08319E-12;
            //       Parallelipiped Third Virial Coefficients - C0i1C1i2C2i
            C0[1, 1] = 0.0078498;
            C1[1, 1] = -0.000039895;
            C2[1, 1] = 0.000000061187;
            C0[2, 2] = 0.0020513;
            C1[2, 2] = 0.000034888;
            C2[2, 2] = -0.000000083703;
            C0[1, 2] = 0.00552066;
            C1[1, 2] = -0.0000168609;
            C2[1, 2] = 0.0000000157169;
            C0[2, 1] = 0.00358783;
            C1[2, 1] = 0.00000806674;
            C2[2, 1] = -0.0000000325798;
            C0[3, 3] = 0.00104711;
            C1[3, 3] = -0.00000364887;
            C2[3, 3] = 0.00000000467095;
            C0[0, 4] = 0.00736748;
            C1[0, 4] = -0.0000276578;
            C2[0, 4] = 0.0000000343051;
        }


        /// <summary>
        /// CHARGS solves for the characterized component: its mole fraction X[0], its molar heating
        /// value DH and its molecular weight MW[0]. It iterates until the air-based compressibility
        /// ratio DKK changes by less than 5e-11 relative. It then fits that component's B and C
        /// coefficients and returns ZB and DB at base conditions.
        /// </summary>
        protected void CHARGS(int METHOD, double HV, double GR, double TH, double TD, double PD, double TGR, double PGR, ref double ZB, ref double DB, ref int ERRNUM)
        {
            //METHOD  ... .01. Use Procedure 1: HeatingValue-RelativeDensity-CO2
            //             02. Use Procedure 2: RelativeDensity-N2-CO2
            //
            //       HV ....... ... Heating Value @ real conditions (MJ/m3)
            //       GR..... ....... Relative Densith @ real conditions
            //
            //       TH ...... ...... Temperature of Heating Value (K)
            //       TD ...... ...... Delivery Temperature (K)
            //       PD .... ... .... Delivery Pressure (MegaPascal)
            //       TGR  .. ... ..... Gas Relative Density Reference Temperature (K)
            //       PGR  ... ... .... Gas Relative Density Reference Pressure
            //
            //       ZB Compressibility @ conditions (output)
            //       DB Density @ conditions (output)
            //       ERRNUM
            // 0 Normal

            ERRNUM = 0;
            TOLD = 0.00;
            double DKK1 = 0.00;
            // Following initialization of variables to zero is a fix for unassigned local variable compile errors
            int FORFC = 0;
            double DN = 0, DH = 0, DKK = 0, DDB = 0, DF = 0, DFF = 0, DXN = 0, DKN = 0;

            double XC1 = -0.12527 + 0.000591 * TGR - 0.000000662 * Math.Pow(TGR, 2);
            // ZR is the molar mass of air divided by the molar volume of air at the reference
            // state, from a second virial fit of air. GR*ZR therefore gives a gas mass density.
            double ZR = 28.96256 / (RGAS * TGR / PGR + XC1);
            double MW1 = -2.709328;
            double dhnn = 0.021062199;
            double chfs = 285.83;
            double chns = 282.98;


            if (METHOD == 1)
            {
                DKK1 = 1.00;
                DKN = 1.00;

                do
                {
                    DN = HV * DKN * RGAS * TD / PD * (1.00 + 0.0001027 * (TH - 298.15));
                    MR = GR * DKK1 * RGAS * TGR / PGR * ZR;
                    DXN = X[2] * (MW[1] - MW[2]) + X[3] * (MW[1] - MW[3] + dhnn * chfs) + X[4] * (MW[1] - MW[4] + dhnn * chns);
                    // X[0] comes from a linear balance of molecular weight and heating value
                    // against the inert fractions. The -2.709328 intercept and the 0.021062199
                    // slope tie MW[0] to DH, as in MW[0] = MW1 + dhnn*DH.
                    X[0] = (MR - dhnn * DN - MW[1] + DXN) / (MW1 - MW[1]);
                    X[1] = 1.00 - X[0] - X[2] - X[3] - X[4];
                    FORFC = 0;
                    // A negative nitrogen fraction is clipped to 0 and X[0] is rebalanced so the
                    // iteration can continue. FORFC records the clip so that the result is still
                    // rejected after convergence.
                    if (X[1] < 0)

                    {
                        FORFC = 1;
                        X[1] = 0.00;
                        X[0] = 1.00 - X[1] - X[2] - X[3] - X[4];
                    }

                    DH = (DN - X[3] * chfs - X[4] * chns) / X[0];

                    // A negative DH is clamped to 0 so that the BB quadratic is always evaluated
                    // with a nonnegative heating value.
                    if (DH < 0)
                    {

                        DH = 0.00;
                    }

                    MW[0] = MW1 + dhnn * DH;
                    DDB = BB[0, 0] + TD * (BB[0, 1] + BB[0, 2] * TD) + (BB[1, 0] + TD * (BB[1, 1] + BB[1, 2] * TD)) * DH + (BB[2, 0] + TD * (BB[2, 1] + BB[2, 2] * TD)) * Math.Pow(DH, 2);
                    // DDB is passed as BCH with OPT 1, so VIRGS uses this trial characterized B
                    // and returns only BMIX, into DF.
                    VIRGS(TD, ref DF, ref DFF, ref DDB, 1, ref ERRNUM);
                    // DKN scales the next heating-value density by 1 + B*P/(R*T) at delivery
                    // conditions.
                    DKN = 1 + DF * PD / RGAS / TD;
                    DDB = BB[0, 0] + TGR * (BB[0, 1] + BB[0, 2] * TGR) + (BB[1, 0] + TGR * (BB[1, 1] + BB[1, 2] * TGR)) * DH + (BB[2, 0] + TGR * (BB[2, 1] + BB[2, 2] * TGR)) * Math.Pow(DH, 2);
                    VIRGS(TGR, ref DF, ref DFF, ref DDB, 1, ref ERRNUM);
                    DKK = 1 + DF * PGR / RGAS / TGR;

                    // The test is written as !(... > tol) so that a NaN ratio also ends the loop
                    // instead of looping until the counter limit.
                    if (!(Math.Abs(DKK1 / DKK - 1.00) > 0.00000000005))
                    {
                        break;
                    }

                    DKK1 = DKK;
                    this.counter++;
                    if (counter >= this.MAX_COUNTER)
                    {
                        ErrorMessage = "CHARGS: MAX_COUNTER OVERFLOW";
                        ERRNUM = 10;
                        return;
                    }

                } while(true);

                X[1] = 1.00 - X[0] - X[2] - X[3] - X[4];

                if (X[1] < 0 || FORFC == 1)
                {
                    ErrorMessage = "CHARGS: CONFLICTING VALUES OF RELATIVE DENSITY, HEATING VALUE, AND CARBON DIOXIDE CONTENT.";
                    ERRNUM = 3;
                    return;

                }

            }
            else
            {

                if (METHOD == 2)
                {
                    DKK1 = 1.00;
                    // Method 2 takes N2 as given, so X[0] is fixed by closure and only MW[0] and
                    // DH are iterated.
                    X[0] = 1.00 - X[1] - X[2] - X[3] - X[4];

                    do {
                        MR = GR * DKK1 * RGAS * TGR / PGR * ZR;
                        MW[0] = (MR - X[1] * MW[1] - X[2] * MW[2] - X[3] * MW[3] - X[4] * MW[4]) / X[0];
                        DH = (MW[0] - MW1) / dhnn;
                        DDB = BB[0, 0] + TGR * (BB[0, 1] + BB[0, 2] * TGR) + (BB[1, 0] + TGR * (BB[1, 1] + BB[1, 2] * TGR)) * DH + (BB[2, 0] + TGR * (BB[2, 1] + BB[2, 2] * TGR)) * Math.Pow(DH, 2);
                        VIRGS(TGR, ref DF, ref DFF, ref DDB, 1, ref ERRNUM);
                        DKK = 1 + DF * PGR / RGAS / TGR;
                        if (!(Math.Abs(DKK1 / DKK - 1.00) > 0.00000000005))
                        {
                            break;
                        }
                        DKK1 = DKK;
                        this.counter++;
                        if (counter >= this.MAX_COUNTER)
                        {
                            ErrorMessage = "CHARGS: MAX_COUNTER OVERFLOW";
                            ERRNUM = 10;
                            return;
                        }

                    } 
                    while (true);
                }

            }

            if (ERRNUM != 0)
            {

                return;

            }

            Hch = DH;
            Xch = X[0];
            // The characterized component's B coefficients come from the BB quadratic in DH. Its C
            // coefficients come from fixed quadratics in DH.
            B0[0, 0] = BB[0, 0] + DH * (BB[1, 0] + BB[2, 0] * DH);
            B1[0, 0] = BB[0, 1] + DH * (BB[1, 1] + BB[2, 1] * DH);
            B2[0, 0] = BB[0, 2] + DH * (BB[1, 2] + BB[2, 2] * DH);
            C0[0, 0] = -0.302488 + DH * (0.000646422 - 0.000000332805 * DH);
            C1[0, 0] = 0.00195861 + DH * (-0.00000422876 + 0.0000000022316 * DH);
            C2[0, 0] = -0.00000316302 + DH * (0.00000000688157 - 0.00000000000367713 * DH);

            XX[0] = X[0];
            XX[1] = X[1];
            XX[2] = X[2];
            XX[3] = X[3];
            XX[4] = X[4];
            TLOW = 263.0;
            THIGH = 338.0;
            PLOW = 0.0000000005;
            PHIGH = 12.0;
            DHIGH = 8.0;
            // DB here is the molar density at TGR and PGR. MWX = GR*ZR/DB is the mixture molecular
            // weight implied by the relative density.
            DB = DGROSS(PGR, TGR);
            MWX = GR * ZR / DB;
            // This is 60 °F written in kelvin (about 288.706 K). It is recomputed here rather than
            // taken from TD.
            double TNew = (60.0 + 459.67) / 1.8;
            // Base pressure (MegaPascal)
            double PNew = 0.10155977060999999;
            // DB and ZB are recomputed at the hard-coded base state, so the DB from the line above
            // is overwritten.
            DB = DGROSS(PNew, TNew);
            ZB = ZGROSS(DB, TNew);
        }



        /// <summary>
        /// DGROSS solves PGROSS(D, T) = P for the molar density D. The bracket is [0, DHIGH], and
        /// the method is inverse quadratic interpolation with bisection on every sixth pass. It
        /// returns 0 when the bracket holds no sign change, when the divisor collapses or after 100
        /// iterations.
        /// </summary>
        protected double DGROSS(double P, double T) 
        {
            //ABSOLUTE VALUE
            double EPS = 0.000000000000010;
            double DGROSSValue = 0.0;
            double D1 = 0;
            double D2;
            double DM;
            double DMNew;
            int I;
            double P1, P2, PM, PMNew, X1, X2, XM;


            // PGROSS(0, T) is always 0, so D1 is 0 and the lower bracket end gives pressure 0.
            D1 = PGROSS(0.00, T);
            D2 = DHIGH;

            P1 = PGROSS(D1, T);

            X1 = P1 - P;
            if (Math.Abs(X1) <= EPS)
            {
                DGROSSValue = D1;
                return DGROSSValue;

            }

            P2 = PGROSS(D2, T);
            X2 = P2 - P;

            if (Math.Abs(X2) <= EPS)
            {
                DGROSSValue = D2;
                return DGROSSValue;
            }
            if (X1 * X2 > 0.00)
            {
                DGROSSValue = 0.0;
                return DGROSSValue;
            }


            for (I = 1; I <= 100; I++) 
            {
                DM = (D1 * X2 - D2 * X1) / (X2 - X1);
                PM = PGROSS(DM, T);

                XM = PM - P;

                if (I % 6 == 0)
                {
                    DGROSSValue = (D1 + D2) / 2.0;
                }
                else
                {
                    // A zero product means two of the residuals are equal, which would divide by
                    // zero in the interpolation below. The last estimate is returned instead (0 on
                    // the first pass).
                    if ((X1 - X2) * (X1 - XM) * (X2 - XM) == 0.00)
                    {
                        return DGROSSValue;
                    }
                    DGROSSValue = D1 * X2 * XM / ((X1 - X2) * (X1 - XM)) + D2 * X1 * XM / ((X2 - X1) * (X2 - XM)) + DM * X1 * X2 / ((XM - X1) * (XM - X2));

                    // Rule to check that we are within a predetermined tolerance
                    if ((DGROSSValue - D1) * (DGROSSValue - D2) >= 0.00)
                    {
                        //Forcing convergence not to this point
                        DGROSSValue = (D1 + D2) / 2.0;
                    }
                }
                PMNew = PGROSS(DGROSSValue, T);
                DMNew = PMNew - P;
                if (Math.Abs(DMNew) <= EPS)
                {
                    return DGROSSValue;
                }
                // The bracket update keeps a sign change between D1 and D2 by choosing among the
                // new point, the secant point DM and the old ends.
                if (DMNew * XM < 0.00)
                {
                    D1 = DGROSSValue;
                    X1 = DMNew;
                    D2 = DM;
                    X2 = XM;
                }
                else
                {
                    if (XM * X1 > 0.00)
                    {
                        D1 = DGROSSValue;
                        X1 = DMNew;
                    }
                    else
                    {
                        D2 = DGROSSValue;
                        X2 = DMNew;
                    }
                }
            }

            DGROSSValue = 0.0;
            return DGROSSValue;
        }

        /// <summary>
        /// ZGROSS returns Z = 1 + B*D + C*D². It returns 0 when VIRGS fails, and PGROSS then yields
        /// pressure 0.
        /// </summary>
        protected double ZGROSS(double D, double T)
        {

            double Z;
            int ERRNUM;
            // The local names B0, B1 and B2 shadow the coefficient arrays. The last of them is
            // passed as BCH, and OPT 0 recomputes it from the fitted tables.
            double B0 = 0;
            double B1 = 0;
            double B2 = 0;
            ERRNUM = 0;


            VIRGS(T, ref B0, ref B1, ref B2, 0, ref ERRNUM);
            if (ERRNUM != 0)
            {
                return 0.0;
            }

            Z = 1 + B0 * D + B1 * D * D;
            return  Z;
        }

        protected double PGROSS(double d, double t)
        {
            double PGROSSValue;
            PGROSSValue = d * RGAS * t * ZGROSS(d, t);
            return PGROSSValue;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// This returns the apparent molecular weight MR from the last CHARGS iteration. It is 0
        /// before CalculateGCM has run.
        /// </summary>
        public double MolecularWeight
        {
            get { return MR; }
        }

        #endregion
    }
}
