using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Fluid class
    /// </summary>
    [GeneratedCode("TransformCodeGenerator", "2.5")]
    [Serializable]
    [DesignerCategory("code")]
    public class Fluid : IResetable, IChangeable, IEquatable<Fluid>, INotifyPropertyChanged
    {
        /// <summary>
        /// Enumeration of validation result.
        /// </summary>
        [FlagsAttribute]
        public enum ValidationResult
        {
            /// <summary>
            /// OK
            /// </summary>
            Ok = 0,

            /// <summary>
            /// Error Id
            /// </summary>
            ErrorId = 0x0001,

            /// <summary>
            /// Error Phase
            /// </summary>
            ErrorPhase = 0x0002,

            /// <summary>
            /// Error Reference temperature
            /// </summary>
            ErrorRefTemperature = 0x0004,

            /// <summary>
            /// Error Reference pressure
            /// </summary>
            ErrorRefPress = 0x0008,

            /// <summary>
            /// Error Empty composition data
            /// </summary>
            ErrorEmptyCompositionData = 0x0400,

            /// <summary>
            /// Error Mole percent
            /// </summary>
            ErrorMolePercent = 0x0800,

            /// <summary>
            /// Error Not contain required composition point
            /// </summary>
            ErrorNotContainRequiredCompositionPoint = 0x1000,

            /// <summary>
            /// Error Relative density
            /// </summary>
            ErrorRelativeDensity = 0x2000,

            /// <summary>
            /// Error Mole percent CO2
            /// </summary>
            ErrorMolePercentCo2 = 0x4000,

            /// <summary>
            /// Error Mole percent CO
            /// </summary>
            ErrorMolePercentCo = 0x8000,

            /// <summary>
            /// Error Mole percent H2
            /// </summary>
            ErrorMolePercentH2 = 0x10000,

            /// <summary>
            /// Error Mole percent N2
            /// </summary>
            ErrorMolePercentN2 = 0x20000,

            /// <summary>
            /// Error Heating value
            /// </summary>
            ErrorHeatingValue = 0x40000,

            /// <summary>
            /// Error Molecular weight
            /// </summary>
            ErrorMolecularWeight = 0x80000,

            /// <summary>
            /// Error Empty customer gas data
            /// </summary>
            ErrorEmptyCustGasData = 0x100000,

            /// <summary>
            /// Error Pressure out of range
            /// </summary>
            ErrorPressOutOfRange = 0x200000,

            /// <summary>
            /// Error Bad pressure difference
            /// </summary>
            ErrorBadPressureDifference = 0x400000,

            /// <summary>
            /// Error Temperature out of range
            /// </summary>
            ErrorTemperatureOutOfRange = 0x800000,

            /// <summary>
            /// Error Bad temperature difference
            /// </summary>
            ErrorBadTemperatureDifference = 0x1000000,

            /// <summary>
            /// Error Density or compressibility
            /// </summary>
            ErrorDensityOrCompressibility = 0x2000000,

            /// <summary>
            /// Error Reference density or compressibility
            /// </summary>
            ErrorRefDensityOrCompressibility = 0x4000000,

            /// <summary>
            /// Error Bad viscosity temperature difference
            /// </summary>
            ErrorBadViscTemperatureDifference = 0x8000000,

            /// <summary>
            /// Error Bad viscosity difference
            /// </summary>
            ErrorBadViscDifference = 0x10000000,

            /// <summary>
            /// Error Isentropic exponent
            /// </summary>
            ErrorIsentropicExponent = 0x20000000,
        }

        /// <summary>
        /// Fluid category ids as the Save/Send summary names them. Kinds that no fluid of the flow
        /// repository has get distinct negative values, which no category uses.
        /// </summary>
        public static class Categories
        {
            public const int Custom = FluidCategory.Custom;
            public const int CustGas = FluidCategory.CustomGas;
            public const int CustLTable = FluidCategory.CustomLiquidT;

            /// <summary>
            /// The ideal gas, given by molecular weight, density, compressibility and viscosity.
            /// </summary>
            public const int MeasCond3 = FluidCategory.IdealGas;
            public const int HydroCarbon = -1;
            public const int Refinery = -2;
            public const int LiqHyd = -3;
        }

        /// <summary>
        /// Fluid ids as the Save/Send summary names them: the five natural gas methods, the custom
        /// liquid table, and -1 for kinds that no fluid of the flow repository has.
        /// </summary>
        public const int NaturalGasDetail = FluidIDConst.AGA8Detail;
        public const int NaturalGasGrossSum = FluidIDConst.AGA8GrossMethod1;
        public const int NaturalGasGrossWint = FluidIDConst.AGA8GrossMethod2;
        public const int RefinedProd = FluidIDConst.ISOMolarComposition;
        public const int Hydrogen = FluidIDConst.ISOPhysicalProperties;
        public const int CustomLiquidT = FluidIDConst.CustomLiquidT;
        public const int NoDetailsTable = FluidIDConst.CustomLiquidT;
        public const int CustomPredef = -1;
        public const int CustomGasT = -1;
        public const int SteamSubcat = -1;

        #region Private Fields

        private static readonly double jtConversionFactor = 0.080576524;

        private Density curDensity;
        private readonly EADouble curCtPressure;
        private EAInt curIdealGasParameter;
        private EANDouble curSpecificGravity;
        private readonly EADouble curCtTemperature;
        private readonly EADouble curCtVolume;
        private Compressibility curCompressibility;
        private Compressibility prevCompressibility;
        private JouleThomson curJt;
        private Viscosity curViscosity;
        private Viscosity prevViscosity;
        private OperatingRange curTmOperatingRange;
        private OperatingRange curPrOperatingRange;
        private IsentropicExponent curIsentropicExponent;
        private EADouble curUpSensorLimit;
        private EADouble curLoSensorLimit;
        private Enthalpy curEnthalpy;
        private GasComposition curGasComposition;
        private readonly EANDouble curMolecularWeight;
        private readonly EANDouble curIdealGasDensity;
        private readonly EANDouble curReferencePressure;
        private readonly EANDouble curReferenceTemperature;
        private readonly EADouble curAtmosphericPressure;
        private readonly EADouble curMeltingPoint;
        private readonly EADouble curBoilingPoint;
        private readonly EADouble curTriplePointTemp;
        private readonly EADouble curTriplePointPressure;
        private readonly EADouble curAcentricFactor;
        private readonly EADouble curCriticalZ;
        private readonly EADouble curMassFlowUsl;
        private readonly EADouble curVolumeFlowUsl;
        private readonly EADouble curEnergyFlowUsl;
        private readonly EADouble curEnergyFlowMinSpan;
        private readonly EADouble curMassFlowMinSpan;
        private readonly EADouble curVolumetricMinSpan;
        private readonly EAString curName;
        private readonly EAInt curId;
        private readonly EAInt curCategory;
        private bool curImportOrDevice;
        private double[] curLiqDensCoeff;
        private double[] curIdealHeatCapCoeff;
        private double[] curSecVirCoeff;
        private double[] curVapViscosityCoeff;
        private double[] curLiqViscosityCoeff;
        private double[] curLiqVaporPressureCoeff;
        private double[] curSolidVaporPressureCoeff;
        private double curNaturalGasDt;
        private double curNaturalGasDp;
        private bool status;
        private bool complete;
        private bool reset;
        private bool avoidPropertyChanged;
        private CustomGasData curCustomGasData;
        private CustomGasData prevCustGasData;
        private CompositionData curCompositionData;
        private CompositionData prevCompositionData;
        private readonly EAString curPhase;
        private CharacterizationData curAga8Dcm;
        private CharacterizationData curIsoMolar;
        private Nist14Data curNist14Data;
        private AgaGcm curAgaGcmData;
        private AgaGcm prevAgaGcmData;
        private CustomLiquidTData curCustomLiquidTData;
        private CustomLiquidTData prevCustomLiquidTData;
        private double[] genCjt;

        #endregion

        /// <summary>
        /// Indicates whether the fluid is being opened or imported.
        /// </summary>
        public bool IsOpeningOrImporting;

        #region Design Calculations
        [XmlIgnore]
        public ICalculatedCoeff Mu { get; set; }

        [XmlIgnore]
        public ICalculatedCoeff Rho { get; set; }

        [XmlIgnore]
        public ICalculatedCoeff Z { get; set; }

        [XmlIgnore]
        public ICalculatedCoeff Y1 { get; set; }

        [XmlIgnore]
        public ICalculatedCoeff H { get; set; }

        [XmlIgnore]
        public double IniRho { get; set; }

        [XmlIgnore]
        public double IniCd { get; set; }

        [XmlIgnore]
        public double IniLmu { get; set; }

        [XmlIgnore]
        public double IniH { get; set; }

        [XmlIgnore]
        public double IniP { get; set; }

        [XmlIgnore]
        public double IniLd { get; set; }

        [XmlIgnore]
        public double IniKa { get; set; }

        [XmlIgnore]
        public double Cann { get; set; }

        public double[] Cjt
        {
            get { return genCjt; }
            set { genCjt = value; }
        }
        #endregion

        /// <summary>
        /// Standard constructor for Fluid class.
        /// </summary>
        public Fluid()
            : this(string.Empty, 0)
        {
        }

        /// <summary>
        /// Constructor for Fluid class.
        /// </summary>
        /// <param name="fluidName">Name of the fluid.</param>
        /// <param name="fluidId">CDS ID of fluid.</param>
        public Fluid(string fluidName, int fluidId)
        {
            curName = new EAString();
            curId = new EAInt();
            curPhase = new EAString();

            curName.Value = fluidName;
            curId.Value = fluidId;
            curDensity = new Density();
            curCategory = new EAInt();
            curIdealGasParameter = new EAInt();
            curGasComposition = new GasComposition();
            curIsentropicExponent = new IsentropicExponent();
            curPrOperatingRange = new OperatingRange("Pressure");
            curTmOperatingRange = new OperatingRange("Temperature");
            curViscosity = new Viscosity();
            prevViscosity = new Viscosity();
            curEnthalpy = new Enthalpy("HeatingValueNaturalGas");
            curCtPressure = new EADouble(0.0);
            curCtTemperature = new EADouble(0.0);
            curCtVolume = new EADouble(0.0);
            curMeltingPoint = new EADouble(0.0);
            curBoilingPoint = new EADouble(0.0);
            curTriplePointTemp = new EADouble(0.0);
            curTriplePointPressure = new EADouble(0.0);
            curAcentricFactor = new EADouble(0.0);
            curCriticalZ = new EADouble(0.0);
            curMassFlowUsl = new EADouble(0.0);
            curVolumeFlowUsl = new EADouble(0.0);
            curEnergyFlowUsl = new EADouble(0.0);
            curEnergyFlowMinSpan = new EADouble(0.0);
            curMassFlowMinSpan = new EADouble(0.0);
            curVolumetricMinSpan = new EADouble(0.0);
            curSpecificGravity = new EANDouble(0.0);
            curIdealGasDensity = new EANDouble(0.0);
            curReferencePressure = new EANDouble(14.696);
            curReferenceTemperature = new EANDouble(68.0);
            curAtmosphericPressure = new EADouble(14.696);
            curMolecularWeight = new EANDouble();
            curCompressibility = new Compressibility();
            prevCompressibility = new Compressibility();
            curJt = new JouleThomson();
            curLiqDensCoeff = new double[7];
            curIdealHeatCapCoeff = new double[7];
            curSecVirCoeff = new double[7];
            curVapViscosityCoeff = new double[7];
            curLiqViscosityCoeff = new double[7];
            curLiqVaporPressureCoeff = new double[7];
            curSolidVaporPressureCoeff = new double[7];
            genCjt = new double[9];
            curCustomGasData = new CustomGasData();
            curCompositionData = new CompositionData();
            curNist14Data = new Nist14Data();

            Units.UnitsChanged += UnitsChanged;

            SetDefaultSensorLimits();
            curNaturalGasDp = 100;
            curNaturalGasDt = 100;
            status = false;
            reset = false;
            avoidPropertyChanged = false;
            complete = false;
        }

        private void UnitsChanged()
        {
            foreach (var propertyInfo in typeof(Fluid).GetProperties())
            {
                if (propertyInfo.Name.StartsWith("User"))
                {
                    NotifyPropertyChanged(propertyInfo.Name);
                }
            }
        }

        #region Custom gas
        /// <summary> Accessor for Custom liquid Tab data object.
        /// </summary>
        public CustomLiquidTData CustomLiquidTData
        {
            get { return curCustomLiquidTData ?? (curCustomLiquidTData = new CustomLiquidTData(this)); }
        }

        /// <summary> Accessor for AGA/GCM Tab data object.
        /// </summary>
        public AgaGcm AgaGcmData
        {
            get { return curAgaGcmData ?? (curAgaGcmData = new AgaGcm()); }
        }

        /// <summary>
        /// Accessor for AGA8-DCM Tab Data Object.
        /// </summary>
        public CharacterizationData Aga8Dcm
        {
            get { return curAga8Dcm ?? (curAga8Dcm = new CharacterizationData("AGADCM")); }
        }

        /// <summary>
        /// Accessor for Characterization Tab Data Object.
        /// </summary>
        public CharacterizationData IsoMolar
        {
            get { return curIsoMolar ?? (curIsoMolar = new CharacterizationData("ISOMOLAR")); }
        }

        /// <summary>
        /// Accessor of nist 14 composition data
        /// </summary>
        public Nist14Data Nist14Data
        {
            get { return curNist14Data ?? (curNist14Data = new Nist14Data()); }
        }
        #endregion
        #region Public methods
        /// <summary> Check if the fluid is water or not liquid.
        /// </summary>
        /// <returns>True if the fluid is water or not liquid.</returns>
        [XmlIgnore]
        public bool IsWaterOrNotLiquid
        {
            get { return ID == 17 || !Phase.Equals("LIQUID"); }
        }

        /// <summary> Check if the fluid is custom.
        /// </summary>
        /// <returns>True if the fluid is custom.</returns>
        [XmlIgnore]
        public bool IsCustom
        {
            get { return ID == 33 || ID == 16; }
        }

        /// <summary>
        /// Gets or sets ResetFlag.
        /// </summary>
        [XmlIgnore]
        public bool ResetFlag
        {
            get { return reset; }

            set
            {
                var fields = typeof(Fluid)
                    .GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                for (var i = 0; i < fields.GetLength(0); i++)
                {
                    if (fields[i].FieldType.GetInterface("IResetable") != null)
                    {
                        var ir = (IResetable)fields[i].GetValue(this);
                        ir.ResetFlag = value;
                    }
                }

                reset = value;
            }
        }

        /// <summary>
        /// Get flag whether fluid was changed or not.
        /// </summary>
        [XmlIgnore]
        public bool Changed
        {
            get
            {
                if (curPrOperatingRange.Changed || curTmOperatingRange.Changed)
                {
                    status = true;
                }

                if (FluidIDConst.IsAgaGcm(ID) && curAgaGcmData != null && curAgaGcmData.Changed)
                {
                    status = true;
                }

                return status;
            }

            set
            {
                status = value;
                complete = false;
                if (!value)
                {
                    curCtPressure.Changed = false;
                    curCtTemperature.Changed = false;
                    curReferenceTemperature.Changed = false;
                    curReferencePressure.Changed = false;
                    curDensity.Changed = false;
                    curCategory.Changed = false;
                    curGasComposition.Changed = false;
                    curIsentropicExponent.Changed = false;
                    curPrOperatingRange.Changed = false;
                    curTmOperatingRange.Changed = false;
                    curViscosity.Changed = false;
                    curEnthalpy.Changed = false;
                    curMolecularWeight.Changed = false;
                    if (curAgaGcmData != null)
                    {
                        curAgaGcmData.Changed = false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets Complete flag.
        /// </summary>
        [XmlIgnore]
        public bool Complete
        {
            get { return complete; }

            set { complete = value; }
        }

        /// <summary>
        /// Gets or sets avoid property changed.
        /// </summary>
        public bool AvoidPropertyChanged
        {
            get { return avoidPropertyChanged; }

            set
            {
                avoidPropertyChanged = value;
                PressureRange.AvoidPropertyChanged = value;
                TemperatureRange.AvoidPropertyChanged = value;
            }
        }

        /// <summary>
        /// Gets or sets name fluid.
        /// </summary>
        public string Name
        {
            get
            {
                return curName.Value;
            }

            set
            {
                curName.Value = value;
                status = true;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Gets or sets fluid phase.
        /// </summary>
        public string Phase
        {
            get { return curPhase.Value; }

            set
            {
                curPhase.Value = value;
                curPhase.Changed = true;
                NotifyPropertyChanged("Phase");
                NotifyPropertyChanged("IsWaterOrNotLiquid");
            }
        }

        /// <summary>
        /// Gets or sets fluid CDS ID.
        /// </summary>
        public int ID
        {
            get { return curId.Value; }

            set
            {
                if (curId.Value != value)
                {
                    curId.Value = value;
                    status = true;
                    NotifyPropertyChanged("ID");
                    NotifyPropertyChanged("IsWaterOrNotLiquid");
                    OnFluidIdChanged();
                }
            }
        }

        /// <summary>
        /// Occurs when Fluid Id changed.
        /// </summary>
        public event EventHandler<FluidIdChangedEventArgs> FluidIdChanged;

        private void OnFluidIdChanged()
        {
            if (!avoidPropertyChanged && FluidIdChanged != null)
            {
                FluidIdChanged(this, new FluidIdChangedEventArgs(ID));
            }
        }

        /// <summary>
        /// Gets or sets molecular weight.
        /// </summary>
        public double MolecularWeight
        {
            get { return curMolecularWeight.Value ?? 0; }

            set
            {
                if (curMolecularWeight.Value != value)
                {
                    curMolecularWeight.Value = value;
                    curMolecularWeight.Changed = true;
                    NotifyPropertyChanged("MolecularWeight");
                    NotifyPropertyChanged("NullableMolecularWeight");
                }
            }
        }

        /// <summary>
        /// Gets or sets Ideal Gas Parameter.
        /// </summary>
        public int IdealGasParameter
        {
            get { return curIdealGasParameter.Value; }

            set
            {
                if (curIdealGasParameter.Value != value)
                {
                    curIdealGasParameter.Value = value;
                    curIdealGasParameter.Changed = true;
                    NotifyPropertyChanged("IdealGasParameter");
                }
            }
        }

        /// <summary>
        /// Gets or sets User Ideal Gas Density.
        /// </summary>
        public double? NullableUserIdealGasDensity
        {
            get
            {
                return curIdealGasDensity.Value == null
                           ? (double?)null
                           : Units.ConvertFromInt("Density", curIdealGasDensity.Value.Value);
            }

            set
            {
                if (value == null)
                {
                    if (curIdealGasDensity.Value == null)
                    {
                        return;
                    }

                    curIdealGasDensity.Value = null;
                }
                else
                {
                    curIdealGasDensity.Value = Units.ConvertToInt("Density", value.Value);
                }

                status = true;
                curIdealGasDensity.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets ideal gas density (system value).
        /// </summary>
        public double IdealGasDensity
        {
            get { return curIdealGasDensity.Value ?? 0; }

            set
            {
                if (curIdealGasDensity.Value != value)
                {
                    curIdealGasDensity.Value = value;
                    curIdealGasDensity.Changed = true;
                    NotifyPropertyChanged("IdealGasDensity");
                }
            }
        }

        /// <summary>
        /// Gets or sets MeltingPoint.
        /// </summary>
        public double MeltingPoint
        {
            get { return curMeltingPoint.Value; }

            set
            {
                curMeltingPoint.Value = value;
                curMeltingPoint.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets BoilingPoint.
        /// </summary>
        public double BoilingPoint
        {
            get { return curBoilingPoint.Value; }

            set
            {
                curBoilingPoint.Value = value;
                curBoilingPoint.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets Triple Point Temperature.
        /// </summary>
        public double TriplePointTemperature
        {
            get { return curTriplePointTemp.Value; }

            set
            {
                curTriplePointTemp.Value = value;
                curTriplePointTemp.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets Triple Point Pressure.
        /// </summary>
        public double TriplePointPressure
        {
            get { return curTriplePointPressure.Value; }

            set
            {
                curTriplePointPressure.Value = value;
                curTriplePointPressure.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets Acentric Factor.
        /// </summary>
        public double AcentricFactor
        {
            get { return curAcentricFactor.Value; }

            set
            {
                curAcentricFactor.Value = value;
                curAcentricFactor.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets Critical Z.
        /// </summary>
        public double CriticalZ
        {
            get { return curCriticalZ.Value; }

            set
            {
                curCriticalZ.Value = value;
                curCriticalZ.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets Mass flow usl.
        /// </summary>
        public double MassFlowUSL
        {
            get { return curMassFlowUsl.Value; }

            set
            {
                curMassFlowUsl.Value = value;
                curMassFlowUsl.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets Volume flow usl.
        /// </summary>
        public double VolumeFlowUSL
        {
            get { return curVolumeFlowUsl.Value; }

            set
            {
                curVolumeFlowUsl.Value = value;
                curVolumeFlowUsl.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets Energy flow usl.
        /// </summary>
        public double EnergyFlowUSL
        {
            get { return curEnergyFlowUsl.Value; }

            set
            {
                curEnergyFlowUsl.Value = value;
                curEnergyFlowUsl.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets EnergyFlowMinSpan.
        /// </summary>
        public double EnergyFlowMinSpan
        {
            get { return curEnergyFlowMinSpan.Value; }

            set
            {
                curEnergyFlowMinSpan.Value = value;
                curEnergyFlowMinSpan.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets Mass Flow Min Span.
        /// </summary>
        public double MassFlowMinSpan
        {
            get { return curMassFlowMinSpan.Value; }

            set
            {
                curMassFlowMinSpan.Value = value;
                curMassFlowMinSpan.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets VolumeFlow Min Span.
        /// </summary>
        public double VolumetricMinSpan
        {
            get { return curVolumetricMinSpan.Value; }

            set
            {
                curVolumetricMinSpan.Value = value;
                curVolumetricMinSpan.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets MolecularWeight.
        /// </summary>
        public double? NullableMolecularWeight
        {
            get { return curMolecularWeight.Value; }

            set
            {
                if (ID == 16 && curMolecularWeight.Value == value)
                {
                    return;
                }

                curMolecularWeight.Value = value;
                status = true;
                curMolecularWeight.Changed = true;
                NotifyPropertyChanged("NullableMolecularWeight");
                NotifyPropertyChanged("MolecularWeight");
            }
        }

        /// <summary>
        /// Gets or sets System Critical Temperature.
        /// </summary>
        public double SystemCriticalTemperature
        {
            get { return curCtTemperature.Value; }

            set
            {
                curCtTemperature.Value = value;
                curCtTemperature.Changed = true;
                NotifyPropertyChanged("SystemCriticalTemperature");
            }
        }

        /// <summary>
        /// Gets System or User CriticalTemperature.
        /// </summary>
        [XmlIgnore]
        public double UserCriticalTemperature
        {
            get { return Units.ConvertFromInt("Temperature", curCtTemperature.Value); }

            set
            {
                curCtTemperature.Value = Units.ConvertToInt("Temperature", value);
                curCtTemperature.Changed = true;
                NotifyPropertyChanged("UserCriticalTemperature");
            }
        }

        /// <summary>
        /// Gets or sets System Critical Volume.
        /// </summary>
        public double SystemCriticalVolume
        {
            get { return curCtVolume.Value; }

            set
            {
                curCtVolume.Value = value;
                curCtVolume.Changed = true;
                NotifyPropertyChanged("SystemCriticalVolume");
            }
        }

        /// <summary>
        /// Gets System or User CriticalPressure.
        /// </summary>
        public double SystemCriticalPressure
        {
            get { return curCtPressure.Value; }

            set
            {
                curCtPressure.Value = value;
                curCtPressure.Changed = true;
                NotifyPropertyChanged("SystemCriticalPressure");
            }
        }

        /// <summary>
        /// Gets Gets or sets User CriticalPressure.
        /// </summary>
        /// <value>System or User CriticalPressure</value>
        [XmlIgnore]
        public double UserCriticalPressure
        {
            get { return Units.ConvertFromInt("Pressure", curCtPressure.Value); }

            set
            {
                curCtPressure.Value = Units.ConvertToInt("Pressure", value);
                curCtPressure.Changed = true;
                NotifyPropertyChanged("UserCriticalPressure");
            }
        }

        /// <summary>
        /// Gets System or User Critical density.
        /// </summary>
        public Density Density
        {
            get
            {
                return curDensity;
            }

            set
            {
                curDensity = value;
                curDensity.Changed = true;
                Units.ReferenceDensity = (double)value;
            }
        }

        /// <summary>
        /// Gets System or User CriticalTemperature.
        /// </summary>
        public Compressibility Compressibility
        {
            get { return curCompressibility; }

            set
            {
                curCompressibility = value;
                curCompressibility.Changed = true;
                NotifyPropertyChanged("Compressibility");
            }
        }

        /// <summary>
        /// Gets or sets nullable compressibility.
        /// </summary>
        public double? NullableCompressibility
        {
            get { return curCompressibility.NullableValue; }

            set
            {
                curCompressibility.NullableValue = value;
                status = true;
                curCompressibility.Changed = true;
                NotifyPropertyChanged("NullableCompressibility");
                NotifyPropertyChanged("Compressibility");
            }
        }

        /// <summary>
        /// Gets or sets joule-thomson.
        /// </summary>
        public JouleThomson JouleThomson
        {
            get { return curJt; }

            set
            {
                curJt = value;
                curJt.Changed = true;
                NotifyPropertyChanged("JouleThomson");
            }
        }

        /// <summary>
        /// Gets or sets viscosity.
        /// </summary>
        public Viscosity Viscosity
        {
            get { return curViscosity; }

            set
            {
                curViscosity = value;
                curViscosity.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets nullable viscosity.
        /// </summary>
        public double? NullableViscosity
        {
            get { return curViscosity.NullableValue; }

            set
            {
                curViscosity.NullableValue = value;
                status = true;
                curViscosity.Changed = true;
                NotifyPropertyChanged("NullableViscosity");
                NotifyPropertyChanged("Viscosity");
            }
        }

        /// <summary>
        /// Get or set viscosity value in nullable viscosity in system units.
        /// </summary>
        public double SystemNullableViscosity
        {
            get { return curViscosity.SystemValue; }

            set
            {
                curViscosity.SystemValue = value;
                status = true;
                curViscosity.Changed = true;
                NotifyPropertyChanged("NullableViscosity");
                NotifyPropertyChanged("Viscosity");
            }
        }

        /// <summary>
        /// Gets or sets Category
        /// </summary>
        public int Category
        {
            get { return curCategory.Value; }

            set
            {
                curCategory.Value = value;
                curCategory.Changed = true;
                NotifyPropertyChanged("Category");
            }
        }

        /// <summary>
        /// Gets or sets temperature range.
        /// </summary>
        public OperatingRange TemperatureRange
        {
            get { return curTmOperatingRange; }
            set
            {
                curTmOperatingRange = value;
                status = true;
                curTmOperatingRange.Changed = true;
                NotifyPropertyChanged("TemperatureRange");
            }
        }

        /// <summary>
        /// Gets or sets pressure range.
        /// </summary>
        public OperatingRange PressureRange
        {
            get { return curPrOperatingRange; }

            set
            {
                curPrOperatingRange = value;
                status = true;
                curPrOperatingRange.Changed = true;
                NotifyPropertyChanged("PressureRange");
            }
        }

        /// <summary>
        /// Gets or sets the custom gas data.
        /// </summary>
        public CustomGasData CustomGasData
        {
            get { return curCustomGasData; }
            set
            {
                curCustomGasData = value;
                status = true;
                NotifyPropertyChanged("CustomGasData");
            }
        }

        /// <summary>
        /// Gets or sets the composition data.
        /// </summary>
        public CompositionData CompositionData
        {
            get { return curCompositionData; }
            set
            {
                curCompositionData = value;
                status = true;
                NotifyPropertyChanged("CompositionData");
            }
        }

        /// <summary>
        /// Gets or sets isentropic exponent.
        /// </summary>
        public IsentropicExponent IsentropicExponent
        {
            get { return curIsentropicExponent; }

            set
            {
                curIsentropicExponent = value;
                curIsentropicExponent.Changed = true;
                NotifyPropertyChanged("IsentropicExponent");
            }
        }

        /// <summary>
        /// Gets or sets enthalpy.
        /// </summary>
        public Enthalpy Enthalpy
        {
            get { return curEnthalpy; }

            set
            {
                curEnthalpy = value;
                curEnthalpy.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets gas composition.
        /// </summary>
        public GasComposition Composition
        {
            get { return curGasComposition; }

            set
            {
                curGasComposition = value;
                status = true;
                curGasComposition.Changed = true;
            }
        }
        /// <summary>
        /// Gets or sets System Reference Pressure
        /// </summary>
        public double SystemReferencePressure
        {
            get { return curReferencePressure.Value ?? 0; }

            set
            {
                curReferencePressure.Value = value;
                curReferencePressure.Changed = true;
                NotifyPropertyChanged("SystemReferencePressure");
            }
        }

        /// <summary>
        /// Gets or sets System Reference Pressure
        /// </summary>
        [XmlIgnore]
        public double UserReferencePressure
        {
            get { return Units.ConvertFromInt("Pressure", SystemReferencePressure); }

            set
            {
                curReferencePressure.Value = Units.ConvertToInt("Pressure", value);
                status = true;
                curReferencePressure.Changed = true;
                NotifyPropertyChanged("UserReferencePressure");
            }
        }

        /// <summary>
        /// Gets user output ReferencePressure.
        /// </summary>
        [XmlIgnore]
        public double? NullableUserReferencePressure
        {
            get
            {
                if (curReferencePressure.Value == null)
                {
                    return null;
                }

                return UserReferencePressure;
            }

            set
            {
                if (value == null)
                {
                    if (curReferencePressure.Value == null)
                    {
                        return;
                    }

                    curReferencePressure.Value = null;
                }
                else
                {
                    double v = Units.ConvertToInt("Pressure", (double)value);
                    curReferencePressure.Value = v;
                }

                curReferencePressure.Changed = true;
                NotifyPropertyChanged("NullableUserReferencePressure");
            }
        }

        /// <summary> Gets or sets system atmospheric pressure.
        /// </summary>
        public double SystemAtmosphericPressure
        {
            get { return curAtmosphericPressure.Value; }
            set
            {
                curAtmosphericPressure.Value = value;
                curAtmosphericPressure.Changed = true;
                NotifyPropertyChanged("SystemAtmosphericPressure");
            }
        }

        /// <summary> Gets or sets user atmospheric pressure.
        /// </summary>
        [XmlIgnore]
        public double UserAtmosphericPressure
        {
            get { return Units.ConvertFromInt("Pressure", curAtmosphericPressure.Value); }
            set
            {
                curAtmosphericPressure.Value = Units.ConvertToInt("Pressure", value);
                status = true;
                curAtmosphericPressure.Changed = true;
                NotifyPropertyChanged("UserAtmosphericPressure");
            }
        }

        /// <summary>
        /// Gets or sets System Reference Temperature
        /// </summary>
        public double SystemReferenceTemperature
        {
            get { return curReferenceTemperature.Value ?? 0; }

            set
            {
                curReferenceTemperature.Value = value;
                curReferenceTemperature.Changed = true;
                NotifyPropertyChanged("SystemReferenceTemperature");
            }
        }

        /// <summary>
        /// Gets user output ReferenceTemperature.
        /// </summary>
        [XmlIgnore]
        public double? NullableUserReferenceTemperature
        {
            get
            {
                return curReferenceTemperature.Value == null
                           ? (double?)null
                           : UserReferenceTemperature;
            }

            set
            {
                if (value == null)
                {
                    if (curReferenceTemperature.Value == null)
                    {
                        return;
                    }

                    curReferenceTemperature.Value = null;
                }
                else
                {
                    curReferenceTemperature.Value = Units.ConvertToInt("Temperature", (double)value);
                }

                NotifyPropertyChanged("NullableUserReferenceTemperature");
            }
        }

        /// <summary>
        /// Gets or sets the alternate Joule-Thomson value in user units.
        /// In SI units the system value is scaled by a conversion factor;
        /// otherwise the system value is used unchanged.
        /// </summary>
        [XmlIgnore]
        public double UserJouleThomsonCoefficient
        {
            get
            {
                if (Units.GetCurrentUnit("Temperature").Standard.Equals("SI"))
                {
                    return curJt.Value * jtConversionFactor;
                }

                return curJt.Value;
            }

            set
            {
                if (Units.GetCurrentUnit("Temperature").Standard.Equals("SI"))
                {
                    curJt.Value = value / jtConversionFactor;
                }
                else
                {
                    curJt.Value = value;
                }

                status = true;
                NotifyPropertyChanged("UserJouleThomsonCoefficient");
            }
        }

        /// <summary>
        /// Gets or sets the alternate Joule-ThomsonCoefficient in system units.
        /// </summary>
        [XmlIgnore]
        public double SystemJouleThomsonCoefficient
        {
            get
            {
                return curJt.Value;
            }

            set
            {
                curJt.Value = value;
                NotifyPropertyChanged("UserJouleThomsonCoefficient");
            }
        }

        /// <summary>
        /// Gets or sets User Reference Temperature
        /// </summary>
        [XmlIgnore]
        public double UserReferenceTemperature
        {
            get { return Units.ConvertFromInt("Temperature", SystemReferenceTemperature); }

            set
            {
                curReferenceTemperature.Value = Units.ConvertToInt("Temperature", value);
                status = true;
                curReferenceTemperature.Changed = true;
                NotifyPropertyChanged("UserReferenceTemperature");
            }
        }

        /// <summary> Gets characterization data.
        /// </summary>
        public CharacterizationData CharacterizationData
        {
            get
            {
                switch (curId.Value)
                {
                    case 4:
                        return IsoMolar;
                    case 1:
                        return Aga8Dcm;
                    case 6:
                        return Aga8Dcm;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating import or device command.
        /// </summary>
        public bool ImportOrDevice
        {
            get { return curImportOrDevice; }
            set { curImportOrDevice = value; NotifyPropertyChanged("ImportOrDevice"); }
        }

        /// <summary>
        /// Gets or sets UpperSensorLimit.
        /// </summary>
        [XmlIgnore]
        public double UpperSensorLimit
        {
            get { return curUpSensorLimit.Value; }

            set
            {
                curUpSensorLimit.Value = value;
                curUpSensorLimit.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets LowerSensorLimit.
        /// </summary>
        [XmlIgnore]
        public double LowerSensorLimit
        {
            get { return curLoSensorLimit.Value; }

            set
            {
                curLoSensorLimit.Value = value;
                curLoSensorLimit.Changed = true;
            }
        }

        /// <summary>
        /// Gets or sets NaturalGasDP.
        /// </summary>
        [XmlIgnore]
        public double NaturalGasDp
        {
            get { return curNaturalGasDp; }
            set { curNaturalGasDp = value; }
        }

        /// <summary>
        /// Gets or sets NaturalGasDT.
        /// </summary>
        [XmlIgnore]
        public double NaturalGasDt
        {
            get { return curNaturalGasDt; }
            set { curNaturalGasDt = value; }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendFormat("Fluid '{0}' Id={1} Category={2} Phase='{3}'", Name, ID, Category, Phase);
            return sb.ToString();
        }

        /// <summary>
        /// Clear all.
        /// </summary>
        public void ClearAll()
        {
            curDensity.Clear();
            curCtPressure.Clear();
            curCtTemperature.Clear();
            curCtVolume.Clear();
            curCompressibility.Clear();
            curViscosity.Clear();
            curIsentropicExponent.Clear();
            curEnthalpy.Clear();
            curGasComposition.Clear();
            curMolecularWeight.Clear();
            curName.Clear();
            curCategory.Clear();
            curIdealGasParameter.Clear();
            curIdealGasDensity.Clear();
            curPrOperatingRange.Clear();
            curTmOperatingRange.Clear();
            curMeltingPoint.Clear();
            curBoilingPoint.Clear();
            curTriplePointTemp.Clear();
            curTriplePointPressure.Clear();
            curAcentricFactor.Clear();
            curCriticalZ.Clear();
            curMassFlowUsl.Clear();
            curVolumeFlowUsl.Clear();
            curEnergyFlowUsl.Clear();
            curEnergyFlowMinSpan.Clear();
            curSpecificGravity.Clear();
            curMassFlowMinSpan.Clear();
            curVolumetricMinSpan.Clear();
            curLiqDensCoeff = new double[7];
            curIdealHeatCapCoeff = new double[7];
            curSecVirCoeff = new double[7];
            curVapViscosityCoeff = new double[7];
            curLiqViscosityCoeff = new double[7];
            curLiqVaporPressureCoeff = new double[7];
            curSolidVaporPressureCoeff = new double[7];
            if (curCustomGasData != null)
            {
                curCustomGasData = new CustomGasData();
            }

            if (curCompositionData != null)
            {
                curCompositionData = new CompositionData();
            }

            if (curPhase != null)
            {
                curPhase.Clear();
            }

            genCjt = null;
            curAga8Dcm = null;
            curIsoMolar = null;

            if (curAgaGcmData != null)
            {
                curAgaGcmData.Clear();
            }

            curCustomLiquidTData = null;
            Mu = null;
            Rho = null;
            Z = null;
            Y1 = null;
            H = null;
            IniRho = 0.0;
            IniCd = 0.0;
            IniLmu = 0.0;
            IniH = 0.0;
            IniP = 0.0;
            IniLd = 0.0;
            IniKa = 0.0;
            Cann = 0.0;
            ID = 0;
            curId.Clear();
        }

        /// <summary>
        /// Reset the current instance.
        /// </summary>
        public void Reset()
        {
            var fields = typeof(Fluid).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                if (fields[i].FieldType.GetInterface("IResetable") != null)
                {
                    var ir = (IResetable)fields[i].GetValue(this);
                    ir.Reset();
                }
            }

            OnFluidIdChanged();

            if (prevCompositionData != null && (ID == 1 || ID == 4))
            {
                curCompositionData = (CompositionData)prevCompositionData.Clone();
                ImportOrDevice = true;
            }
            else if (prevCustGasData != null && ID == 16)
            {
                curCustomGasData = (CustomGasData)prevCustGasData.Clone();
            }
            else if (prevCustomLiquidTData != null && ID == 33)
            {
                curCustomLiquidTData = (CustomLiquidTData)prevCustomLiquidTData.Clone();
            }
            else if (prevAgaGcmData != null && FluidCategory.IsAgaGross(Category))
            {
                curAgaGcmData = (AgaGcm)prevAgaGcmData.Clone();
            }
            else if (prevViscosity != null && prevCompressibility != null && FluidCategory.IsIdealGas(Category))
            {
                curViscosity = prevViscosity;
                curCompressibility = prevCompressibility;
            }

            //// Notify any changes for locked data only in order to prevent properties flickering
            NotifyPropertyChanged("Name");
            NotifyPropertyChanged("ID");
            NotifyPropertyChanged("IsWaterOrNotLiquid");
            NotifyPropertyChanged("NullableMolecularWeight");
            IsentropicExponent.NotifyPropertyChanged("NullableValue");
            NotifyPropertyChanged("CriticalTemperature");
            NotifyPropertyChanged("Compressibility");
            NotifyPropertyChanged("TemperattureRange");
            NotifyPropertyChanged("PressureRange");
            NotifyPropertyChanged("ReferencePressure");
            NotifyPropertyChanged("ReferenceTemperature");
            PressureRange.NotifyPropertyChanged("NullableUserMinimum");
            PressureRange.NotifyPropertyChanged("NullableUserMaximum");
            PressureRange.NotifyPropertyChanged("NullableUserNominal");
            TemperatureRange.NotifyPropertyChanged("NullableUserMinimum");
            TemperatureRange.NotifyPropertyChanged("NullableUserMaximum");
            TemperatureRange.NotifyPropertyChanged("NullableUserNominal");
            curTmOperatingRange.Changed = false;
            status = false;
        }

        /// <summary>
        /// Freeze parameters.
        /// </summary>
        public void Freeze()
        {
            var fields = typeof(Fluid).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                if (fields[i].FieldType.GetInterface("IResetable") != null)
                {
                    var ir = (IResetable)fields[i].GetValue(this);
                    ir.Freeze();
                }
            }

            if (ID == 1 || ID == 4)
            {
                prevCompositionData = (CompositionData)curCompositionData.Clone();
            }
            else if (ID == 16)
            {
                prevCustGasData = (CustomGasData)curCustomGasData.Clone();
            }
            else if (ID == 33)
            {
                prevCustomLiquidTData = (CustomLiquidTData)CustomLiquidTData.Clone();
            }
            else if (FluidCategory.IsAgaGross(Category))
            {
                prevAgaGcmData = (AgaGcm)AgaGcmData.Clone();
            }
            else if (FluidCategory.IsIdealGas(Category))
            {
                prevCompressibility = curCompressibility;
                prevViscosity = curViscosity;
            }
        }

        /// <summary>
        /// Set liquid density coefficients
        /// </summary>
        /// <param name="coeff">density coefficients.</param>
        public void SetLiqDensCoeff(double[] coeff)
        {
            if (coeff.GetLength(0) >= 6)
            {
                for (int j = 0; j < 7 && j < coeff.Length; j++)
                {
                    curLiqDensCoeff[j] = coeff[j];
                }
            }
        }

        /// <summary>
        /// Get liquid density coefficients
        /// </summary>
        /// <returns>array of density coefficients</returns>
        public double[] GetLiqDensCoeff()
        {
            var loc = new double[7];

            for (int j = 0; j < 7; j++)
            {
                loc[j] = curLiqDensCoeff[j];
            }

            return loc;
        }

        /// <summary>
        /// Sets default Sensor Limits.
        /// </summary>
        public void SetDefaultSensorLimits()
        {
            curUpSensorLimit = new EADouble(36.062337962962964);
            curLoSensorLimit = new EADouble(0.0007212467592592592);
        }

        /// <summary>
        /// Set ideal heat capacity coefficients
        /// </summary>
        /// <param name="coeff">ideal heat capacity coefficients.</param>
        public void SetIdealHeatCapCoeff(double[] coeff)
        {
            if (coeff.GetLength(0) >= 6)
            {
                for (int j = 0; j < 7 && j < coeff.Length; j++)
                {
                    curIdealHeatCapCoeff[j] = coeff[j];
                }
            }
        }

        /// <summary>
        /// Get ideal heat capacity coefficients
        /// </summary>
        /// <returns>array of ideal heat capacity  coefficients</returns>
        public double[] GetIdealHeatCapCoeff()
        {
            var loc = new double[7];

            for (int j = 0; j < 7; j++)
            {
                loc[j] = curIdealHeatCapCoeff[j];
            }

            return loc;
        }

        /// <summary>
        /// Set Second virial coefficients
        /// </summary>
        /// <param name="coeff">Second virial coefficients.</param>
        public void SetSecVirCoeff(double[] coeff)
        {
            if (coeff.GetLength(0) >= 6)
            {
                for (int j = 0; j < 7 && j < coeff.Length; j++)
                {
                    curSecVirCoeff[j] = coeff[j];
                }
            }
        }

        /// <summary>
        /// Get Second virial coefficients
        /// </summary>
        /// <returns>array of Second virial coefficients</returns>
        public double[] GetSecVirCoeffCoeff()
        {
            var loc = new double[7];

            for (int j = 0; j < 7; j++)
            {
                loc[j] = curSecVirCoeff[j];
            }

            return loc;
        }

        /// <summary>
        /// Set vapor viscosity coefficients
        /// </summary>
        /// <param name="coeff">vapor viscosity coefficients.</param>
        public void SetVaporViscosityCoeff(double[] coeff)
        {
            if (coeff.GetLength(0) >= 6)
            {
                for (int j = 0; j < 7 && j < coeff.Length; j++)
                {
                    curVapViscosityCoeff[j] = coeff[j];
                }
            }
        }

        /// <summary>
        /// Get vapor viscosity coefficients
        /// </summary>
        /// <returns>array of vapor viscosity coefficients</returns>
        public double[] GetVaporViscosityCoeff()
        {
            var loc = new double[7];

            for (int j = 0; j < 7; j++)
            {
                loc[j] = curVapViscosityCoeff[j];
            }

            return loc;
        }

        /// <summary>
        /// Set liquid viscosity coefficients
        /// </summary>
        /// <param name="coeff">liquid viscosity coefficients.</param>
        public void SetLiquidViscosityCoeff(double[] coeff)
        {
            if (coeff.GetLength(0) >= 6)
            {
                for (int j = 0; j < 7 && j < coeff.Length; j++)
                {
                    curLiqViscosityCoeff[j] = coeff[j];
                }
            }
        }

        /// <summary>
        /// Get liquid viscosity coefficients
        /// </summary>
        /// <returns>array of liquid viscosity coefficients</returns>
        public double[] GetLiquidViscosityCoeff()
        {
            var loc = new double[7];

            for (int j = 0; j < 7; j++)
            {
                loc[j] = curLiqViscosityCoeff[j];
            }

            return loc;
        }

        /// <summary>
        /// Set liquid vapor pressure coefficients
        /// </summary>
        /// <param name="coeff">liquid vapor pressure coefficients.</param>
        public void SetLiquidVaporPressureCoeff(double[] coeff)
        {
            if (coeff.GetLength(0) >= 6)
            {
                for (int j = 0; j < 7 && j < coeff.Length; j++)
                {
                    curLiqVaporPressureCoeff[j] = coeff[j];
                }
            }
        }

        /// <summary>
        /// Get liquid vapor pressure coefficients
        /// </summary>
        /// <returns>array of liquid vapor pressure coefficients</returns>
        public double[] GetLiquidVaporPressureCoeff()
        {
            var loc = new double[7];

            for (int j = 0; j < 7; j++)
            {
                loc[j] = curLiqVaporPressureCoeff[j];
            }

            return loc;
        }

        /// <summary>
        /// Set solid-vapor pressure coefficients
        /// </summary>
        /// <param name="coeff">solid-vapor pressure coefficients.</param>
        public void SetSolidVaporPressureCoeff(double[] coeff)
        {
            if (coeff.GetLength(0) >= 6)
            {
                for (int j = 0; j < 7 && j < coeff.Length; j++)
                {
                    curSolidVaporPressureCoeff[j] = coeff[j];
                }
            }
        }

        /// <summary>
        /// Get solid-vapor pressure coefficients
        /// </summary>
        /// <returns>array of solid-vapor pressure coefficients</returns>
        public double[] GetSolidVaporPressureCoeff()
        {
            var loc = new double[7];

            for (int j = 0; j < 7; j++)
            {
                loc[j] = curSolidVaporPressureCoeff[j];
            }

            return loc;
        }

        /// <summary>
        /// Check Phase
        /// </summary>
        /// <returns>True is phase correct, false - otherwise.</returns>
        public bool CheckPhase()
        {
            return Phase == "GAS" || Phase == "LIQUID" || Phase == "STEAM";
        }

        /// <summary>
        /// Validate fluid
        /// </summary>
        /// <param name="deleteWrongValues">If true wrong points will be deleted.</param>
        /// <returns>Validation result.</returns>
        public ValidationResult Validate(bool deleteWrongValues)
        {
            var retVal = ValidationResult.Ok;

            if (!CheckPhase())
            {
                if (deleteWrongValues)
                {
                    Phase = string.Empty;
                }

                retVal |= ValidationResult.ErrorPhase;
            }

            if (!FluidCategory.IsSteam(Category) && Category != 17)
            {
                if (SystemReferenceTemperature < 14.0
                    || SystemReferenceTemperature > 122.0)
                {
                    if (deleteWrongValues)
                    {
                        NullableUserReferenceTemperature = null;
                    }

                    retVal |= ValidationResult.ErrorRefTemperature;
                }

                if (ID != 33)
                {
                    if (SystemReferencePressure < 7.0
                        || SystemReferencePressure > 18.0)
                    {
                        if (deleteWrongValues)
                        {
                            NullableUserReferencePressure = null;
                        }

                        retVal |= ValidationResult.ErrorRefPress;
                    }
                }
            }

            if (ID == 1 || ID == 4)
            {
                if (CompositionData.Data.Count == 0)
                {
                    retVal |= ValidationResult.ErrorEmptyCompositionData;
                }
                else
                {
                    bool containRequiredGas = false;
                    if (ID == 1)
                    {
                        double totalMolePf = 0.0;
                        for (int i = 0; i < CompositionData.Data.Count; i++)
                        {
                            var cp = CompositionData.Data[i];
                            containRequiredGas |= cp.Fid == 19
                                                || cp.Fid == 20
                                                || cp.Fid == 10
                                                || cp.Fid == 13
                                                || cp.Fid == 9
                                                || cp.Fid == 134;
                            bool check = false;
                            if (cp.Content <= 0 || cp.Content > 100)
                            {
                                check = true;
                            }
                            else
                            {
                                check = cp.Fid == 21 && cp.Content > 12;
                                check |= cp.Fid == 14 && cp.Content > 3;
                                check |= cp.Fid == 11 && cp.Content > 21;
                                check |= (cp.Fid == 76
                                          || cp.Fid == 22) && cp.Content > 6;
                                check |= (cp.Fid == 82
                                          || cp.Fid == 24) && cp.Content > 4;
                                check |= cp.Fid == 137 && cp.Content > 3;
                                check |= cp.Fid == 8 && cp.Content > 1;
                            }

                            if (check)
                            {
                                if (deleteWrongValues)
                                {
                                    cp.Content = 0;
                                }

                                retVal |= ValidationResult.ErrorMolePercent;
                            }

                            totalMolePf += cp.Content;
                        }

                        //// Total mole percent should equal 100 percent.
                        if (Math.Round(totalMolePf, 4) != 100)
                        {
                            retVal |= ValidationResult.ErrorMolePercent;
                        }
                    }
                    else if (ID == 4)
                    {
                        double totalMolePf = 0.0;
                        for (int i = 0; i < CompositionData.Data.Count; i++)
                        {
                            var cp = CompositionData.Data[i];
                            bool check = cp.Content < 0 || cp.Content > 100;
                            switch (cp.Fid)
                            {
                                case 19:
                                    containRequiredGas = true;
                                    check |= cp.Content < 50;
                                    break;
                                case 10:
                                case 134:
                                    check |= cp.Content > 50;
                                    break;
                                case 13:
                                    check |= cp.Content > 30;
                                    break;
                                case 20:
                                    check |= cp.Content > 20;
                                    break;
                                case 21:
                                    check |= cp.Content > 5;
                                    break;
                                case 17:
                                    check |= cp.Content > 0.015;
                                    break;
                                case 9:
                                    check |= cp.Content > 10;
                                    break;
                                case 14:
                                    check |= cp.Content > 3;
                                    break;
                                case 11:
                                    check |= cp.Content > 21;
                                    break;
                                case 22:
                                case 76:
                                    check |= cp.Content > 1.5;
                                    break;
                                case 24:
                                case 82:
                                case 137:
                                    check |= cp.Content > 0.5;
                                    break;
                                case 144:
                                    check |= cp.Content > 0.1;
                                    break;
                                case 8:
                                    check |= cp.Content > 1;
                                    break;
                                default:
                                    check |= cp.Content > 0.05;
                                    break;
                            }

                            if (check)
                            {
                                if (deleteWrongValues)
                                {
                                    cp.Content = 0;
                                }

                                retVal |= ValidationResult.ErrorMolePercent;
                            }

                            totalMolePf += cp.Content;
                        }

                        //// Total mole percent should equal 100 percent.
                        if (Math.Round(totalMolePf, 4) != 100)
                        {
                            retVal |= ValidationResult.ErrorMolePercent;
                        }
                    }

                    if (!containRequiredGas)
                    {
                        retVal |= ValidationResult.ErrorNotContainRequiredCompositionPoint;
                    }
                }
            }

            if (ID == 2 || ID == 3 || ID == 5)
            {
                double min = 0.554;
                double max = 0.87;
                if (ID == 5)
                {
                    min = 0.55;
                    max = 0.9;
                }

                // Validate relative density
                if (AgaGcmData.RelativeDensity < min || AgaGcmData.RelativeDensity > max)
                {
                    if (deleteWrongValues)
                    {
                        AgaGcmData.NullableRelativeDensity = null;
                    }

                    retVal |= ValidationResult.ErrorRelativeDensity;
                }

                min = 0;
                max = 30.0;
                if (AgaGcmData.MolePercentCo2 < min || AgaGcmData.MolePercentCo2 > max)
                {
                    if (deleteWrongValues)
                    {
                        AgaGcmData.NullableMolePercentCo2 = null;
                    }

                    retVal |= ValidationResult.ErrorMolePercentCo2;
                }

                max = 3.0;
                if (AgaGcmData.MolePercentCo < min || AgaGcmData.MolePercentCo > max)
                {
                    if (deleteWrongValues)
                    {
                        AgaGcmData.NullableMolePercentCo = null;
                    }

                    retVal |= ValidationResult.ErrorMolePercentCo;
                }

                max = 10;
                if (AgaGcmData.MolePercentH2 < min || AgaGcmData.MolePercentH2 > max)
                {
                    if (deleteWrongValues)
                    {
                        AgaGcmData.NullableMolePercentH2 = null;
                    }

                    retVal |= ValidationResult.ErrorMolePercentH2;
                }

                if (ID == 3)
                {
                    max = 50;
                    if (AgaGcmData.MolePercentN2 < min || AgaGcmData.MolePercentN2 > max)
                    {
                        if (deleteWrongValues)
                        {
                            AgaGcmData.NullableMolePercentN2 = null;
                        }

                        retVal |= ValidationResult.ErrorMolePercentN2;
                    }
                }
                else
                {
                    if (ID == 2)
                    {
                        min = 477;
                        max = 1150;
                    }
                    else
                    {
                        min = Units.Convert(
                            Units.HeatingValueMjM3,
                            Units.HeatingValueBtuFt3,
                            20.0);
                        max = Units.Convert(
                            Units.HeatingValueMjM3,
                            Units.HeatingValueBtuFt3,
                            48.0);
                    }

                    if ((float)AgaGcmData.HeatingValue < (float)min || (float)AgaGcmData.HeatingValue > (float)max)
                    {
                        if (deleteWrongValues)
                        {
                            AgaGcmData.NullableUserHeatingValue = null;
                        }

                        retVal |= ValidationResult.ErrorHeatingValue;
                    }
                }
            }

            if (ID == 16)
            {
                if (MolecularWeight <= 0)
                {
                    if (deleteWrongValues)
                    {
                        NullableMolecularWeight = null;
                    }

                    retVal |= ValidationResult.ErrorMolecularWeight;
                }

                if (CustomGasData == null)
                {
                    retVal |= ValidationResult.ErrorEmptyCustGasData;
                }
                else
                {
                    //// Custom Gas pressure points start at PressureRange minimum and
                    //// go to max in equal increments.
                    double pressIncr = (PressureRange.SystemMaximum - PressureRange.SystemMinimum)
                                            / (CustomGasData.NumberOfPressurePoints - 1);
                    double pressureTolerance = pressIncr * 0.25;
                    double pressure = PressureRange.SystemMinimum;

                    //// Validate Pressure Absolute Values
                    for (int i = 0; i < CustomGasData.NumberOfPressurePoints; i++)
                    {
                        var pd = CustomGasData.Data[i];

                        bool check;
                        if (!PressureRange.WithinSystemRange(pd.SystemPressure))
                        {
                            retVal |= ValidationResult.ErrorPressOutOfRange;
                            check = true;
                        }
                        else if (pd.SystemPressure < pressure - pressureTolerance
                            || pd.SystemPressure > pressure + pressureTolerance)
                        {
                            check = true;
                            retVal |= ValidationResult.ErrorBadPressureDifference;
                        }
                        else
                        {
                            check = false;
                        }

                        if (check && deleteWrongValues)
                        {
                            int row = i;
                            for (int j = 0; j < CustomGasData.NumberOfTemperaturePoints; j++)
                            {
                                CustomGasData.Data[row].SystemPressure = pressure;
                                row += CustomGasData.NumberOfPressurePoints;
                            }
                        }

                        pressure += pressIncr;
                    }

                    //// Custom Gas temperature points start at TemperatureRange minimum and
                    //// go to max in equal increments.
                    double temperatureIncr = (TemperatureRange.SystemMaximum - TemperatureRange.SystemMinimum)
                                             / (CustomGasData.NumberOfTemperaturePoints - 1);
                    //// Temperature Tolerance = Increment * 25%
                    double temperatureTolerance = temperatureIncr * 0.25;
                    double temperature = TemperatureRange.SystemMinimum;
                    int row2 = 0;

                    //// Validate Temperature Absolute Values
                    for (int i = 0; i < CustomGasData.NumberOfTemperaturePoints; i++)
                    {
                        var td = CustomGasData.Data[row2];

                        bool check;
                        if (!TemperatureRange.WithinSystemRange(td.SystemTemperature))
                        {
                            retVal |= ValidationResult.ErrorTemperatureOutOfRange;
                            check = true;
                        }
                        else if (td.SystemTemperature < temperature - temperatureTolerance
                                 || td.SystemTemperature > temperature + temperatureTolerance)
                        {
                            check = true;
                            retVal |= ValidationResult.ErrorBadTemperatureDifference;
                        }
                        else
                        {
                            check = false;
                        }

                        if (check && deleteWrongValues)
                        {
                            //// the row number in data list, each row - one temperature point
                            for (int j = 0; j < CustomGasData.NumberOfPressurePoints; j++)
                            {
                                CustomGasData.Data[row2 + j].SystemTemperature = temperature;
                            }
                        }

                        temperature += temperatureIncr;

                        row2 += CustomGasData.NumberOfPressurePoints;
                    }

                    foreach (CustomGasPoint point in CustomGasData.Data)
                    {
                        if (point.Compressibility <= 0 && point.Density <= 0)
                        {
                            if (deleteWrongValues)
                            {
                                point.NullableDensity = null;
                                point.NullableCompressibility = null;
                            }

                            retVal |= ValidationResult.ErrorDensityOrCompressibility;
                        }
                    }

                    if (CustomGasData.ReferenceData == null || CustomGasData.ReferenceData.Count == 0)
                    {
                        retVal |= ValidationResult.ErrorRefDensityOrCompressibility;
                    }
                    else
                    {
                        if (CustomGasData.ReferenceData[0].Compressibility <= 0 && CustomGasData.ReferenceData[0].Density <= 0)
                        {
                            if (deleteWrongValues)
                            {
                                CustomGasData.ReferenceData[0].NullableCompressibility = null;
                                CustomGasData.ReferenceData[0].NullableDensity = null;
                            }

                            retVal |= ValidationResult.ErrorRefDensityOrCompressibility;
                        }
                    }

                    //// Custom Gas viscosity temperature points start at TemperatureRange minimum and
                    //// go to max in equal increments.
                    double tempIncr = (TemperatureRange.SystemMaximum - TemperatureRange.SystemMinimum)
                                      / (CustomGasData.NumberOfViscosityPoints - 1);
                    temperature = TemperatureRange.SystemMinimum;
                    temperatureTolerance = tempIncr * 0.25;

                    //// Validate Temperature Absolute Values
                    for (int i = 0; i < CustomGasData.NumberOfViscosityPoints; i++)
                    {
                        var vd = CustomGasData.ViscosityData[i];

                        if (vd.Temperature < temperature - temperatureTolerance
                            || vd.Temperature > temperature + temperatureTolerance)
                        {
                            if (deleteWrongValues)
                            {
                                vd.Temperature = temperature;
                            }

                            retVal |= ValidationResult.ErrorBadViscTemperatureDifference;
                        }

                        if (vd.Viscosity <= 0)
                        {
                            if (deleteWrongValues)
                            {
                                vd.NullableViscosity = null;
                            }

                            retVal |= ValidationResult.ErrorBadViscDifference;
                        }

                        temperature += tempIncr;
                    }

                    if (IsentropicExponent.Value <= 0)
                    {
                        if (deleteWrongValues)
                        {
                            IsentropicExponent.NullableValue = null;
                        }

                        retVal |= ValidationResult.ErrorIsentropicExponent;
                    }
                }
            }

            if (ID == 33)
            {
                //// Density temperature points start at TemperatureRange minimum and
                //// go to max in equal increments.
                double incr = (TemperatureRange.SystemMaximum - TemperatureRange.SystemMinimum)
                    / (CustomLiquidTData.NumberOfDensityPoints - 1);
                double temperat = TemperatureRange.SystemMinimum;

                //// Tolerance = Increment * 25%
                double tolerance = incr * 0.25;
                for (int i = 0; i < CustomLiquidTData.NumberOfDensityPoints; ++i)
                {
                    var dp = CustomLiquidTData.DensityPoints[i];
                    if (dp.SystemTemperature < temperat - tolerance
                        || dp.SystemTemperature > temperat + tolerance)
                    {
                        if (deleteWrongValues)
                        {
                            dp.SystemTemperature = temperat;
                        }

                        retVal |= ValidationResult.ErrorBadTemperatureDifference;
                    }

                    if (dp.SystemDensity <= 0)
                    {
                        if (deleteWrongValues)
                        {
                            dp.NullableDensity = null;
                        }

                        retVal |= ValidationResult.ErrorDensityOrCompressibility;
                    }

                    temperat += incr;
                }

                if (CustomLiquidTData.ReferencePoint.Count == 0 || CustomLiquidTData.ReferencePoint[0].SystemDensity <= 0)
                {
                    if (deleteWrongValues && CustomLiquidTData.ReferencePoint.Count > 0)
                    {
                        CustomLiquidTData.ReferencePoint[0].NullableDensity = null;
                    }

                    retVal |= ValidationResult.ErrorRefDensityOrCompressibility;
                }

                incr = (TemperatureRange.SystemMaximum - TemperatureRange.SystemMinimum)
                    / (CustomLiquidTData.NumberOfViscosityPoints - 1);
                temperat = TemperatureRange.SystemMinimum;
                tolerance = incr * 0.25;
                for (int i = 0; i < CustomLiquidTData.NumberOfViscosityPoints; ++i)
                {
                    var vp = CustomLiquidTData.ViscosityPoints[i];
                    if (vp.SystemTemperature < temperat - tolerance
                        || vp.SystemTemperature > temperat + tolerance)
                    {
                        if (deleteWrongValues)
                        {
                            vp.SystemTemperature = temperat;
                        }

                        retVal |= ValidationResult.ErrorBadViscTemperatureDifference;
                    }

                    if (vp.SystemViscosity <= 0)
                    {
                        if (deleteWrongValues)
                        {
                            vp.NullableViscosity = null;
                        }

                        retVal |= ValidationResult.ErrorBadViscDifference;
                    }

                    temperat += incr;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Get system reference density.
        /// </summary>
        /// <returns>The system reference density.</returns>
        public double GetSystemReferenceDensity()
        {
            if (ID == 33)
            {
                if (CustomLiquidTData != null && CustomLiquidTData.ReferencePoint.Count > 0)
                {
                    return CustomLiquidTData.ReferencePoint[0].SystemDensity;
                }
            }
            else if (ID == 16
                    && CustomGasData != null
                    && CustomGasData.ReferenceData.Count > 0)
            {
                return CustomGasData.ReferenceData[0].Density;
            }

            return Density.SystemValue;
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// true if the specified <see cref="object"/> is equal to this instance; otherwise, false.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        [SuppressMessage("Gendarme.Rules.Correctness", "OverrideInequalityOperatorRule", Justification = "Gendarme has some issues")]
        public override bool Equals(object obj)
        {
            return obj is Fluid && Equals(obj as Fluid);
        }

        /// <summary>
        /// Equals object.
        /// </summary>
        /// <param name="other">Other object.</param>
        /// <returns>True if equals, false - otherwise.</returns>
        public bool Equals(Fluid other)
        {
            return ID == other.ID && Category == other.Category && Phase == other.Phase;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
        /// <filterpriority>2</filterpriority>
        [SuppressMessage("Gendarme.Rules.Correctness", "EqualsWithoutGetHashCodeRule", Justification = "Gendarme issue.")]
        public override int GetHashCode()
        {
            return (ID | Category) + Phase.Length;
        }

        private static void CopyProperties(Type type, object src, object dst)
        {
            var obj = new object[0];
            const BindingFlags bf = BindingFlags.Instance | BindingFlags.Public;
            foreach (var pi in type.GetProperties(bf))
            {
                bool isClass = false;
                Type pty = pi.PropertyType;
                foreach (var tpi in pty.GetProperties(bf))
                {
                    if (tpi.CanWrite)
                    {
                        isClass = true;
                        break;
                    }
                }

                if (isClass)
                {
                    object o1 = pi.GetValue(src, obj);
                    object o2 = pi.GetValue(dst, obj);
                    if (o1 != null && o2 != null)
                    {
                        CopyProperties(pty, o1, o2);
                    }
                }
                else
                {
                    if (pi.CanWrite)
                    {
                        object val = pi.GetValue(src, obj);
                        pi.SetValue(dst, val, obj);
                    }
                }
            }
        }

        /// <summary>
        /// Copy reference properties from src to this.
        /// </summary>
        /// <param name="src">Source object.</param>
        public void CopyReferenceData(Fluid src)
        {
            ID = src.ID;
            Category = src.Category;
            Name = src.Name;
            Phase = src.Phase;
            if (ID == 6)
            {
                CompositionData = src.CompositionData;
            }

            MolecularWeight = src.MolecularWeight;
            SystemCriticalTemperature = src.SystemCriticalTemperature;
            SystemCriticalPressure = src.SystemCriticalPressure;
            SystemCriticalVolume = src.SystemCriticalVolume;
            TriplePointPressure = src.TriplePointPressure;
            TriplePointTemperature = src.TriplePointTemperature;

            if (src.Compressibility != null)
            {
                Compressibility = src.Compressibility;
            }

            if (src.Density != null)
            {
                double tmp = Density.SystemValue;
                CopyProperties(typeof(Density), src.Density, Density);
                Density.SystemValue = tmp;
            }

            if (src.Viscosity != null)
            {
                Viscosity = src.Viscosity;
            }

            if (src.IsentropicExponent != null)
            {
                IsentropicExponent = src.IsentropicExponent;
            }

            if (src.Enthalpy != null)
            {
                Enthalpy = src.Enthalpy;
            }

            if (src.JouleThomson != null)
            {
                JouleThomson = src.JouleThomson;
            }

            SetIdealHeatCapCoeff(src.GetIdealHeatCapCoeff());
            SetLiqDensCoeff(src.GetLiqDensCoeff());
            SetLiquidViscosityCoeff(src.GetLiquidViscosityCoeff());
            SetSecVirCoeff(src.GetSecVirCoeffCoeff());
            SetVaporViscosityCoeff(src.GetVaporViscosityCoeff());
            SetLiquidVaporPressureCoeff(src.GetLiquidVaporPressureCoeff());
            SetSolidVaporPressureCoeff(src.GetSolidVaporPressureCoeff());
        }

        /// <summary>
        /// Notify all dependencies properties.
        /// </summary>
        public void NotifyAllProperties()
        {
            NotifyPropertyChanged("ID");
            NotifyPropertyChanged("IsWaterOrNotLiquid");
            NotifyPropertyChanged("Name");
            NotifyPropertyChanged("PressureRange.NullableUserNominal");
            NotifyPropertyChanged("PressureRange.NullableUserMinimum");
            NotifyPropertyChanged("PressureRange.NullableUserMaximum");
            NotifyPropertyChanged("TemperatureRange.NullableUserNominal");
            NotifyPropertyChanged("TemperatureRange.NullableUserMinimum");
            NotifyPropertyChanged("TemperatureRange.NullableUserMaximum");
            NotifyPropertyChanged("UserReferencePressure");
            NotifyPropertyChanged("UserReferenceTemperature");
            NotifyPropertyChanged("UserAtmosphericPressure");

            if (curCustomGasData != null)
            {
                NotifyPropertyChanged("CustomGasData");
            }

            if (curCompositionData != null)
            {
                NotifyPropertyChanged("CompositionData");
            }

            if (curAgaGcmData != null)
            {
                NotifyPropertyChanged("AgaGcmData");
            }

            if (curCustomLiquidTData != null)
            {
                NotifyPropertyChanged("CustomLiquidTData");
            }

            PressureRange.NotifyAllProperties();
            TemperatureRange.NotifyAllProperties();
        }
        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Gets or sets id.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; NotifyPropertyChanged("Id"); }
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify property changed.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (!avoidPropertyChanged && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
        #region Protected Fields

        /// <summary>
        /// The id.
        /// </summary>
        protected int id;

        #endregion
    }
}
