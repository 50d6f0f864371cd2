/*
 * Carries a fluid's properties, limits, phase, reference equation choices and coefficient sets as
 * public fields that calculations read and change. Nested types hold custom table data, the
 * AgaDcmData and AgaGcmData inputs, and the phase strings. The two filling constructors set
 * different subsets of fields, so which fields hold values depends on how an instance was built.
 */
namespace Velledex.Common
{
    using ReferenceEquations;

    public class FluidParams
    {
        #region Members
        /// <summary>
        /// Copied by the copy constructor but not set by the long constructor.
        /// </summary>
        public double mu;

        /// <summary>
        /// Average molecular weight of gas
        /// </summary>
        public double mweight;

        /// <summary>
        /// Compressibility
        /// </summary>
        public double z;

        /// <summary>
        /// Gas density
        /// </summary>
        public double density;

        /// <summary>
        /// Gas specific heat ratio
        /// </summary>
        public double kappa;

        /// <summary>
        /// Critical pressure
        /// </summary>
        public double pcrit;

        /// <summary>
        /// Critical temperature
        /// </summary>
        public double tcritR;

        /// <summary>
        /// Critical volume
        /// </summary>
        public double vcrit;

        /// <summary>
        /// Pressure lower limit for calculation
        /// </summary>
        public double pmin;

        /// <summary>
        /// Pressure higher limit for calculation
        /// </summary>
        public double pmax;

        /// <summary>
        /// Nominal pressure
        /// </summary>
        public double pnom;

        /// <summary>
        /// Temperature lower limit for calculation
        /// </summary>
        public double tmin;

        /// <summary>
        /// Temperature higher limit for calculation
        /// </summary>
        public double tmax;

        /// <summary>
        /// Nominal temperature
        /// </summary>
        public double tnom;

        /// <summary>
        /// Melting temperature for chemical gas
        /// </summary>
        public double tmelt;

        /// <summary>
        /// Boiling temperature for chemical gas
        /// </summary>
        public double tboil;

        /// <summary>
        /// Minimum differential pressure
        /// </summary>
        public double dPMin;

        /// <summary>
        /// Maximum differential pressure
        /// </summary>
        public double dPMax;

        /// <summary>
        /// Nominal density for liquid
        /// </summary>
        public double densityNom;

        /// <summary>
        /// 'GAS', 'LIQUID' or 'STEAM' for liquid phase
        /// </summary>
        public string phase;

        /// <summary>
        /// Reference equation used for compressibility
        /// </summary>
        public string zRefEq;

        /// <summary>
        /// Copied by the copy constructor but not set by the long constructor, which leaves it
        /// null.
        /// </summary>
        public string zRefEqForAirSpecial;

        /// <summary>
        /// Reference equation used for density
        /// </summary>
        public string densityRefEq;

        /// <summary>
        /// Reference equation used for specific heat ratio
        /// </summary>
        public string kappaRefEq;

        /// <summary>
        /// Reference equation used for viscosity
        /// </summary>
        public string muRefEq;

        /// <summary>
        /// The copy constructor builds new FluidCoefficients from this set and the next three,
        /// while pVapLiq and pVapSol are shared with the source.
        /// </summary>
        public FluidCoefficients vaporViscosityCoeffs;

        public FluidCoefficients ihcCoeffs;

        public FluidCoefficients liqViscosityCoeffs;

        public FluidCoefficients liqDensityCoeffs;

        public FluidCoefficients pVapLiq;

        public FluidCoefficients pVapSol;

        /// <summary>
        /// pTp and tTp are copied by the copy constructor but left at 0 by the long constructor.
        /// </summary>
        public double pTp;

        public double tTp;

        /// <summary>
        /// Shared by reference in the copy constructor and left null by the long constructor.
        /// </summary>
        public CustomFluidData customFluid;

        /// <summary>
        /// Neither filling constructor sets this field, so it stays null until it is assigned.
        /// </summary>
        public CustomFluidData customFluidMuForCdCalc;

        /// <summary>
        /// Vapor mass and molar fractions in liquid for chemical fluid
        /// </summary>
        public Calc.CompositionData compositionData;

        /// <summary>
        /// Shared, not rebuilt, by the copy constructor, in the same way as agaGcmData.
        /// </summary>
        public AgaDcmData agaDcmData;

        public AgaGcmData agaGcmData;

        /// <summary>
        /// Copied by the copy constructor. The long constructor leaves it false even though it sets
        /// tnom.
        /// </summary>
        public bool tnomIsEntered;

        /// <summary>
        /// The long constructor leaves this at 0.
        /// </summary>
        public int repositoryId;
        #endregion

        #region Constructors & Destructor
        /// <summary>
        /// Leaves every number at 0, every flag false and every reference null.
        /// </summary>
        public FluidParams()
        {
        }

        /// <summary>
        /// Copies values one by one. The strings, customFluid, pVapLiq, pVapSol and both AGA data
        /// objects end up shared with f, and a null f throws on the first read.
        /// </summary>
        public FluidParams(FluidParams f)
        {
            mu = f.mu;
            mweight = f.mweight;
            z = f.z;
            density = f.density;
            densityNom = f.densityNom;
            kappa = f.kappa;
            pcrit = f.pcrit;
            tcritR = f.tcritR;
            vcrit = f.vcrit;
            pmin = f.pmin;
            pmax = f.pmax;
            pnom = f.pnom;
            tmin = f.tmin;
            tmax = f.tmax;
            tnom = f.tnom;
            tnomIsEntered = f.tnomIsEntered;
            tmelt = f.tmelt;
            tboil = f.tboil;
            dPMin = f.dPMin;
            dPMax = f.dPMax;
            vaporViscosityCoeffs = new FluidCoefficients(f.vaporViscosityCoeffs);
            liqViscosityCoeffs = new FluidCoefficients(f.liqViscosityCoeffs);
            liqDensityCoeffs = new FluidCoefficients(f.liqDensityCoeffs);
            ihcCoeffs = new FluidCoefficients(f.ihcCoeffs);
            // The copy starts with an empty composition instead of f's points.
            compositionData = new Calc.CompositionData();
            customFluid = f.customFluid;
            pVapLiq = f.pVapLiq;
            pVapSol = f.pVapSol;
            agaDcmData = f.agaDcmData;
            agaGcmData = f.agaGcmData;
            zRefEq = f.zRefEq;
            zRefEqForAirSpecial = f.zRefEqForAirSpecial;
            densityRefEq = f.densityRefEq;
            kappaRefEq = f.kappaRefEq;
            muRefEq = f.muRefEq;
            phase = f.phase;
            pTp = f.pTp;
            tTp = f.tTp;
            repositoryId = f.repositoryId;
        }

        /// <summary>
        /// Mind the argument order: tboil comes before tmelt, and densityNom is last. The
        /// coefficient sets and compData are stored as given, while mu, the reference equation
        /// strings, customFluid, both AGA sets, pVapLiq, pVapSol, pTp, tTp and repositoryId keep
        /// their defaults.
        /// </summary>
        public FluidParams(double mweight, double z, double density, double kappa
            , double pcrit, double tcritR, double vcrit
            , double pmin, double pmax, double pnom
            , double tmin, double tmax, double tnom, double tboil, double tmelt
            , double dPMin, double dPMax
            , FluidCoefficients vvCoeffs, FluidCoefficients ihcCoeffs
            , FluidCoefficients lvCoeffs, FluidCoefficients ldCoeffs, Calc.CompositionData compData
            , string phase, double densityNom)
        {
            this.mweight = mweight;
            this.z = z;
            this.density = density;
            this.densityNom = densityNom;
            this.kappa = kappa;
            this.pcrit = pcrit;
            this.tcritR = tcritR;
            this.vcrit = vcrit;
            this.pmin = pmin;
            this.pmax = pmax;
            this.pnom = pnom;
            this.tmin = tmin;
            this.tmax = tmax;
            this.tnom = tnom;
            this.tboil = tboil;
            this.tmelt = tmelt;
            this.dPMin = dPMin;
            this.dPMax = dPMax;
            vaporViscosityCoeffs = vvCoeffs;
            liqDensityCoeffs = ldCoeffs;
            liqViscosityCoeffs = lvCoeffs;
            this.ihcCoeffs = ihcCoeffs;
            compositionData = compData;
            this.phase = phase;
        }
        #endregion

        /// <summary>
        /// Table data for a custom fluid. The arrays are kept by reference, and the three-argument
        /// constructor leaves p null.
        /// </summary>
        public class CustomFluidData
        {
            #region Members
            public bool IsCustomGas;

            public double[] p;

            public double[] t;

            public double[] y;
            #endregion

            #region Constructors & Destructor

            public CustomFluidData(double[] t, double[] y, bool isCustomGas)
            {
                this.t = t;
                this.y = y;
                IsCustomGas = isCustomGas;
            }

            public CustomFluidData(double[] p, double[] t, double[] y, bool isCustomGas)
            {
                this.p = p;
                this.t = t;
                this.y = y;
                IsCustomGas = isCustomGas;
            }

            #endregion
        }

        /// <summary>
        /// Groups arrays for the AgaDcmData input. Nothing here sizes or checks them, so their
        /// lengths are whatever the caller assigns.
        /// </summary>
        public class AgaDcmData
        {
            #region Properties

            /// <summary>
            /// The property only reads and writes the backing field, with no check or copy.
            /// </summary>
            public NaturalGasComponent[] gasComp
            {
                get { return _gasComp; }
                set
                {
                    _gasComp = value;
                }
            }
            #endregion

            private NaturalGasComponent[] _gasComp;

            public CharacterizationParam[] charParam;

            public CriticalParam[] critParam;

            public FluidCoefficients[] ihcCoeffs;

            public double[,] interE;

            public double[,] interU;

            public double[,] interK;

            public double[,] interG;

            public EquationOfStateParam[] eqOfState;
        }

        /// <summary>
        /// Plain value holder whose fields all start at 0 until a caller sets them.
        /// </summary>
        public class AgaGcmData
        {
            #region Members
            public double molFracCO2;
            public double molFracCO;
            public double molFracH;
            public double molFracN2;
            public double relDensity;
            public double heatValue;
            public double refTemp;
            public double refPress;
            #endregion
        }

        /// <summary>
        /// These match the values listed for the phase field. Being const, their text is built into
        /// calling assemblies at compile time, so changing one needs those assemblies rebuilt.
        /// </summary>
        public class FluidPhaseConst
        {
            #region Members
            public const string Liquid = "LIQUID";
            public const string Gas = "GAS";
            public const string Steam = "STEAM";
            #endregion
        }
    }
}
