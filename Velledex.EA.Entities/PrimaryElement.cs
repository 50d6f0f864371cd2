/*
 * Models one primary element, chosen by its Category, Type and Id numbers, with its geometry,
 * materials, limits, coefficients and calibration data, for binding and XML persistence. Most
 * values live in wrapper fields that carry a Value and a Changed flag. Setters write the wrapper,
 * set the element's own status flag and mostly raise PropertyChanged unless AvoidPropertyChanged
 * is on. System* properties give the stored number, User* ones convert it through Units, and a
 * static units-change event re-raises every User* property. Freeze and Reset reach the IResetable
 * fields by reflection and handle calibration data and the Joule-Thomson flag by hand. Lookups and
 * Validate branch on the Category and Type numbers.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Design;
using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Public read-write properties and public fields without XmlIgnore are what XmlSerializer
    /// writes, so the stored System* values and plain settings persist while most User* and
    /// Nullable* views, marked XmlIgnore, are rebuilt from them. Equality and hashing use only Id,
    /// Category and Type, so two elements with different diameters or materials still compare equal
    /// when those three numbers match.
    /// </summary>
    [Serializable]
    public class PrimaryElement : IResetable, IChangeable, INotifyPropertyChanged, IEquatable<PrimaryElement>
    {
        #region Class fields

        //Mandatory

        private EAInt    curCategory;
        /// <summary>
        /// Category, Type and Id start at NullId (-1) from the constructor and together select
        /// behaviour throughout the class: TypeName, Beta, the table lookups, CheckParams and every
        /// Validate* method branch on these three numbers.
        /// </summary>
        private EAInt    curType;
        private EAInt    curId;

        /// <summary>
        /// Name is the text that TypeName appends when no more specific label matches, so an
        /// unmatched Category, Type or Id combination still shows something.
        /// </summary>
        private EAString curName;
        /// <summary>
        /// Public field set to an empty string in the constructor and in ClearAll, and copied by
        /// Copy only when the source's value is not null.
        /// </summary>
        public string GroupName;
        private EAString curFullName;

        /// <summary>
        /// Nullable wrapper: a null Value means no orifice diameter has been entered;
        /// SystemOrificeDiameter and UserOrificeDiameter read it as 0 and the Nullable* view passes
        /// the null on to the binding.
        /// </summary>
        private EANDouble curOrificeDiameter;
        private EADouble  curReynoldsNumber;
        /// <summary>
        /// The Reynolds limits and BetaCorrected are plain doubles, not wrappers, so the reflection
        /// walks in Freeze, Reset and ResetFlag skip them; ClearAll zeroes only the two Reynolds
        /// limits.
        /// </summary>
        private double    curMinimumReynoldsNumber;
        private double    curMaximumReynoldsNumber;
        /// <summary>
        /// Written as a side effect of reading Beta for categories 6 and 7 and of
        /// CalculateSensorSizeValues585, so its value reflects whichever of those ran last.
        /// </summary>
        private double    curBetaCorrected;
        private EAString  curOrificeMaterialName;
        private Material  curOrificeMaterial;
        private EADouble  curOrificeThermExpansion;
        private EADouble  curOrificeReferTemperature;

        private EANDouble curMeterTubeDiameter;
        private EAString curMeterTubeMaterialName;
        private Material  curMeterTubeMaterial;
        private EADouble  curTubeThermExpansion;     

        /// <summary>
        /// Coefficient objects created by the constructor, cleared in place by ClearAll and shared
        /// by reference in Copy, so an element filled by Copy works on the very same objects as its
        /// source.
        /// </summary>
        private DischargeCoefficient curCd;
        private Ed2 curEd2;
        private PipeD curPipeD;
        
        private EANDouble  curTubeReferTemperature;

        private EADouble  curPeDiameterMinimum;
        private EADouble  curMeterDiameterMinimum;
        private EADouble  curMeterDiameterMaximum;
        private EADouble  curMeterDiameterMinimumError;
        private EADouble curMeterDiameterMaximumError;
        private EADouble curMeterDiameterMinimumWarning;
        private EADouble curMeterDiameterMaximumWarning;
        private EADouble  curBetaMinimumWarn;
        private EADouble  curBetaMaximumWarn;
        private EADouble  curBetaMinimumError;
        private EADouble  curBetaMaximumError;
        private EADouble curConstantKMinimumError;
        private EADouble curConstantKMaximumError;

        /// <summary>
        /// One-based index into the nominal beta tables, read by GetBetaByIndex and by the 1595 row
        /// of the tube-diameter limits in ValidateTubeDim.
        /// </summary>
        private EAInt curNominalBetaSize;
        private EADouble curJouleThomsonCoefficient;
        private EADouble curBiasTerm;
        private GasExpansionFactor curGasExpansion;

        /// <summary>
        /// Candidate materials; OrificeMaterial and TubeMaterial search these lists by the stored
        /// material name instead of keeping a direct reference.
        /// </summary>
        private BindingList<Material> curPeMaterials;        
        private BindingList<Material> curTubeMaterials;

        /// <summary>
        /// Plain bools outside the reflection walks: Freeze copies the current flag into
        /// prevJouleThomsonSpecified and Reset copies it back by hand.
        /// </summary>
        private bool curJouleThomsonSpecified;
        private bool prevJouleThomsonSpecified;
        /// <summary>
        /// Public fields with no change tracking; ClearAll sets UseKd2OrCd to false and Cd to 0.
        /// </summary>
        public bool UseKd2OrCd;
        /// <summary>
        /// Backs both ConstantK and NullableConstantK; a null Value reads as 0 through ConstantK,
        /// which ValidateKValue then treats as below its lower limit.
        /// </summary>
        private EANDouble curKd2;
        public float Cd;

        /// <summary>
        /// The three pipe lists are replaced by the source's list objects in Copy, so after Copy
        /// both elements refer to the same lists.
        /// </summary>
        private BindingList<ScheduleInfo> pipeScheduleInfo = new BindingList<ScheduleInfo>();

        [XmlIgnore]
        private BindingList<string> pipeSizes = new BindingList<string>();

        [XmlIgnore]
        public BindingList<string> PipeSizes
        {
            get { return pipeSizes; }
        }

        [XmlIgnore]
        private BindingList<string> pipeSchedules = new BindingList<string>();

        [XmlIgnore]
        public BindingList<string> PipeSchedules
        {
            get { return pipeSchedules; }
        }

        [XmlIgnore]
        public BindingList<ScheduleInfo> PipeScheduleInfo
        {
            get { return pipeScheduleInfo; }
        }
        

        /// <summary>
        /// status backs Changed and is set by most setters; complete backs Complete and is cleared
        /// whenever Changed is assigned; reset mirrors the last value given to ResetFlag.
        /// </summary>
        private bool status;
        private bool reset;        
        private bool complete;
        /// <summary>
        /// While true, NotifyPropertyChanged drops every event, including those from UnitsChanged
        /// and NotifyAllProperties; nothing raises the dropped events again when the flag is turned
        /// off.
        /// </summary>
        private bool avoidPropertyChanged;

        /// <summary>
        /// Raised only through NotifyPropertyChanged, with the property name passed as a string.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Null Id defines the ID of a primary element
        /// on an extended form (different from base primary element)
        /// </summary>
        public const int NullId = -1;

        /// <summary>
        /// Category, type and id values as the Save/Send summary names them. Kinds that no element
        /// of the flow repository has get 0, which no category, type or id uses.
        /// </summary>
        public const int CategoryAnnubarPtot = PrimaryElementCategoryIdConst.Annubar;
        public const int DpTypeAnnubarHighBeta = PrimaryElementTypeIdConst.Annubar485_3051SFA_CalibratedK;
        public const int DpTypeAnnubarLowBeta = PrimaryElementTypeIdConst.AnnubarDiamondIIPlus_UserDefinedK;
        public const int DpTypeAnnubarWedgeGen2 = PrimaryElementTypeIdConst.Annubar585;

        /// <summary>
        /// The 405P, whose nominal beta is chosen from a list (GetBetaByIndex).
        /// </summary>
        public const int CategoryCalibratedMeter = PrimaryElementCategoryIdConst.Orifice;
        public const int CalibratedMeterDesignExpress = PrimaryElementTypeIdConst.Orifice405P;

        /// <summary>
        /// Conditioning orifices: the 405C and 1595 take their beta from a list, the 9295 has a
        /// bore, and its id 1 (standard beta) shows its StandardBeta.
        /// </summary>
        public const int CategoryOrifice = PrimaryElementCategoryIdConst.ConditioningOrifice;
        public const int OrificeConcentric = PrimaryElementTypeIdConst.ConditioningOrifice9295;
        public const int ConcentricDeviceUnknown = 1;

        public const int CategoryVenturi = PrimaryElementCategoryIdConst.Venturi;
        public const int CategoryNozzle = PrimaryElementCategoryIdConst.Nozzle;
        public const int CategoryCone = PrimaryElementCategoryIdConst.Other;
        public const int CategoryWedge = PrimaryElementCategoryIdConst.Wedge;
        public const int DpTypeWedgeVee = PrimaryElementTypeIdConst.OtherWedgeMeter;
        public const int DpTypeWedgeQuad = PrimaryElementTypeIdConst.WedgeMeter9195;

        public const int CategoryPitot = PrimaryElementCategoryIdConst.Orifice;
        public const int DpTypePitotSanddart = PrimaryElementTypeIdConst.GOST;
        public const int CategoryPipe = 0;
        public const int DpTypeWedge = 0;
        public const int WedgeIdVCone = 0;
        public const int WedgeIdVCone45 = 0;
        public const int CategoryNozzleInPipe = 0;
        public const int NozzleTypeLong = 0;
        public const int CategoryCalibratedNozzle = 0;
        public const int CalibratedNozzleLongRadius = 0;

        /// <summary>
        /// Marks both the wrapper and the element as changed but raises no PropertyChanged, so
        /// bound views of FullName refresh only when something else notifies them.
        /// </summary>
        public string FullName
        {
            get { return curFullName.Value; }
            set 
            {
                curFullName.Value = value;
                curFullName.Changed = true;
                status = true;
            }
        }

        /// <summary>
        /// Replacing the list raises AllPeMaterials; changes made inside the list are reported by
        /// the BindingList itself. Copy assigns the source's list here, so both elements share one
        /// list.
        /// </summary>
        public BindingList<Material> AllPeMaterials
        {
            get { return curPeMaterials; }
            set
            {
                curPeMaterials = value;
                NotifyPropertyChanged("AllPeMaterials");
            }
        }

        public BindingList<Material> AllTubeMaterials
        {
            get { return curTubeMaterials; }
            set
            {
                curTubeMaterials = value;
                NotifyPropertyChanged("AllTubeMaterials");
            }
        }

        /// <summary>
        /// Acts only on a real change. It goes through the Changed property, so it also clears
        /// Complete, unlike setters that write status directly.
        /// </summary>
        public bool JouleThomsonSpecified
        {
            get { return curJouleThomsonSpecified; }
            set
            {
                if (JouleThomsonSpecified != value)
                {
                    curJouleThomsonSpecified = value;
                    Changed = true;
                    NotifyPropertyChanged("JouleThomsonSpecified");
                }
            }
        }

        /// <summary>
        /// Generated coefficient calculators with no change tracking; ClearAll sets all three to
        /// null and Copy leaves them as they are.
        /// </summary>
        private ICalculatedCoeff genCfEd2;        
        private ICalculatedCoeff genCfCd;        
        private ICalculatedCoeff genCfPipeD;

        [XmlIgnore()]
        public ICalculatedCoeff GenEd2
        {
            get { return genCfEd2; }
            set { genCfEd2 = value; }
        }
                
        public ICalculatedCoeff GenCd
        {
            get { return genCfCd; }
            set { genCfCd = value; }
        }        
        
        public ICalculatedCoeff GenPipeD
        {
            get { return genCfPipeD; }
            set { genCfPipeD = value; }
        }
        
        /// <summary>
        /// ProbeWidth, C1 and C2 are filled from SensorSize by CalculateSensorSizeValues585; C3 is
        /// set only through its property.
        /// </summary>
        private EADouble curProbeWidth;
        private EADouble curC1;
        private EADouble curC2;
        private EADouble curC3;
        private string sensorName;
        
        /// <summary>
        /// One-based sensor size selecting limit rows in ValidateTubeDim, constants in
        /// CalculateSensorSizeValues585 and labels in GetSensorNameForAnnubar.
        /// </summary>
        private EAInt curSensorSize;
        
        /// <summary>
        /// prevCalibrationData is a Clone made in Freeze for calibrated kinds only; Reset clones it
        /// back into curCalibrationData when it is not null.
        /// </summary>
        public CalibrationData curCalibrationData;
        public CalibrationData prevCalibrationData;

        /// <summary>
        /// One-based line-size indices; each consumer applies its own offset, so the same number
        /// maps to different table rows for different kinds.
        /// </summary>
        private EAInt curOrificeLineSize;
        private EAInt curPipeLineSize;
        
        private string lineSizeName;
        public string SensorName
        {
            get
            {
                return sensorName;
            }
            set
            {
                sensorName = value;
            }
        }

        public string LineSizeName
        {
            get
            {
                return lineSizeName;
            }
            set
            {
                lineSizeName = value;
            }
        }

        /// <summary>
        /// Maps the stored line-size index to a nominal size label in the current length standard.
        /// For Category 3 Types 1 or 2, or Category 1 Type 12, OrificeLineSize 1 gives index 3,
        /// that is "2" in US units or "50" in metric. For Category 2 Type 22 OrificeLineSize 1
        /// gives index 0 ("0.5" or "15"), and Category 2 Type 7 uses PipeLineSize - 1 the same way.
        /// An index outside the 15 entries throws IndexOutOfRangeException.
        /// </summary>
        public string UserLineSizeName
        {
            get
            {
                String val = String.Empty;
                // Any standard other than "US" selects the metric list.
                bool isUSLengthUnit = Velledex.Common.Calc.Units.GetCurrentUnit("Length").Standard.Equals("US") ; 
                String[] LenthUS = { "0.5", "1", "1.5", "2",  "3",   "4",   "6",   "8",   "10",  "12",  "14",  "16",  "18",  "20",  "24"};
                String[] LenthMetric = {"15", "25", "40", "50",  "80",  "100", "150", "200", "250", "300", "350", "400", "450", "500", "600"};

                // && binds tighter than ||, so this reads Category 3 with Type 1, or Category 3
                // with Type 2.
                if (Category == 3 && Type == 1 || Category == 3 && Type == 2)
                //orifice line size
                {
                    // The +2 offset lets OrificeLineSize 12, the largest that CheckParams allows
                    // for Category 3 Type 2, reach index 14, the last entry ("24" or "600").
                    val =  (isUSLengthUnit) ? LenthUS[OrificeLineSize + 2] : LenthMetric[OrificeLineSize + 2];                      
                }
                else if (Category == 2 && Type == 22)
                {
                    val = (isUSLengthUnit) ? LenthUS[OrificeLineSize - 1]  : LenthMetric[OrificeLineSize - 1] ;
                }
                else if (Category == 2 && Type == 7)
                {
                    val = (isUSLengthUnit) ? LenthUS[PipeLineSize - 1]: LenthMetric[PipeLineSize - 1] ;
                }
                else if (Category == 1 && Type == 12)
                {
                    val = (isUSLengthUnit) ? LenthUS[OrificeLineSize + 2] : LenthMetric[OrificeLineSize + 2];                      
                }
                // Kinds matched by none of the branches return an empty string.
                return val;        
            }
        }

        private string nominalBetaName;

        public string NominalBetaName
        {
            get
            {
                return nominalBetaName;
            }
            set
            {
                nominalBetaName = value;
            }
        }
      
        private EADouble curCalculatedPipeDiameter;
        /// <summary>
        /// curFc starts at 1.0 in the constructor while the other nullable coefficients start empty
        /// or at 0.
        /// </summary>
        private EANDouble curFc;
        private EANDouble curdischargecoeff;
        private EANDouble curFlowC;
        private EANDouble curPipeRoughness;
        private EANDouble curInitialRadius;
        private EANDouble curIntercontrolInterval;
        private EANDouble curDrainHoleDiameter;

        /// <summary>
        /// ResetableValue wrappers whose property setters neither set status nor raise
        /// PropertyChanged.
        /// </summary>
        private ResetableValue<ScheduleMeterInfo> curPipeSchedule;
        private ResetableValue<Beta9295Info> curStandardBeta;
        /// <summary>
        /// TypeName reads names.CategoryName for categories 4 to 6, so Names must be set, through
        /// its property or Copy, before TypeName is read for those kinds.
        /// </summary>
        private PeNames names;
        private ResetableValue<LineSizeInfo> curSelectedLineSize;

        /// <summary>
        /// Creates every wrapper up front so later Value, Clear and Freeze calls never meet a null
        /// field; Category, Type and Id start at NullId and the limit wrappers at 0.0.
        /// </summary>
        public PrimaryElement()
        {            
            curMeterTubeDiameter = new EANDouble();
            curMeterTubeMaterialName = new EAString();

            curOrificeDiameter = new EANDouble();
            curOrificeMaterialName = new EAString();
            curOrificeReferTemperature = new EADouble(0.0);
            curOrificeThermExpansion = new EADouble(0.0);

            curTubeReferTemperature = new EANDouble(0);
            curTubeThermExpansion = new EADouble(0.0);
            
            curPeDiameterMinimum = new EADouble(0.0);
            curMeterDiameterMaximum = new EADouble(0.0);
            curMeterDiameterMinimum = new EADouble(0.0);
            curMeterDiameterMaximumError = new EADouble(0.0);
            curMeterDiameterMinimumError = new EADouble(0.0);
            curMeterDiameterMaximumWarning = new EADouble(0.0);
            curMeterDiameterMinimumWarning = new EADouble(0.0);
            curBetaMaximumWarn = new EADouble(0.0);
            curBetaMinimumWarn = new EADouble(0.0);
            curBetaMaximumError = new EADouble(0.0);
            curBetaMinimumError = new EADouble(0.0);
            curConstantKMinimumError = new EADouble(0.0);
            curConstantKMaximumError = new EADouble(0.0);
            curReynoldsNumber = new EADouble(0.0);
            
            curCd = new DischargeCoefficient();
            curEd2 = new Ed2();            
            curGasExpansion = new GasExpansionFactor();
            curPipeD = new PipeD();            
            
            curId = new EAInt(NullId);
            curCategory = new EAInt(NullId);
            curType = new EAInt(NullId);
            
            curName = new EAString();
            
            curC1 = new EADouble(0.0);
            curC2 = new EADouble(0.0);
            curC3 = new EADouble(0.0);
            // A calibration factor of 1.0 as the starting value, unlike the other coefficients.
            curFc = new EANDouble(1.0);
            curdischargecoeff = new EANDouble();
            curFlowC = new EANDouble();
            curPipeRoughness = new EANDouble(0);
            curInitialRadius = new EANDouble(0);
            curDrainHoleDiameter  = new EANDouble(0);
            curIntercontrolInterval = new EANDouble(0);

            curOrificeLineSize = new EAInt(0);
            curNominalBetaSize = new EAInt(0);
            curPipeLineSize = new EAInt(0);

            curSensorSize = new EAInt(0);
            curProbeWidth = new EADouble(0.0);
            curPeMaterials = new BindingList<Material>();
            curTubeMaterials = new BindingList<Material>();
            curOrificeMaterial = new Material();
            curMeterTubeMaterial = new Material();
            curJouleThomsonCoefficient = new EADouble(0.0);
            curBiasTerm = new EADouble(0.0);
            curCalculatedPipeDiameter = new EADouble(0.0);

            curFullName = new EAString();
            curKd2 = new EANDouble();

            avoidPropertyChanged = false;

            complete  = false;
            GroupName = "";
            curCalibrationData = new CalibrationData();
            curStandardBeta = new ResetableValue<Beta9295Info>();
            curPipeSchedule = new ResetableValue<ScheduleMeterInfo>();
            curSelectedLineSize = new ResetableValue<LineSizeInfo>();
            // The static Units.UnitsChanged event holds a reference to each element for as long as
            // it stays subscribed.
            Units.UnitsChanged += new UnitsChangedEventHandler(UnitsChanged);
        }

        /// <summary>
        /// Raises PropertyChanged for each public property whose name starts with "User", so bound
        /// controls reread their unit-converted values. UserOrificeDiameter is refreshed this way;
        /// NullableUserOrificeDiameter is not, since its name begins with "Nullable".
        /// </summary>
        private void UnitsChanged()
        {            
            foreach (PropertyInfo testProperty in typeof(PrimaryElement).GetProperties())
            {
                if (testProperty.Name.StartsWith("User"))
                {
                    NotifyPropertyChanged(testProperty.Name);
                }
            }
        }

        /// <summary>
        /// Linear search by name: the first list entry whose Name equals the stored orifice
        /// material name wins, and null comes back when none matches, which CheckParams counts as
        /// invalid.
        /// </summary>
        public Material OrificeMaterial
        {
            get 
            {
                foreach (Material someKey in curPeMaterials)
                {
                    if (curOrificeMaterialName.Value.Equals(someKey.Name))
                    {
                        return someKey;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Same lookup against the tube material list; CheckPipeMaterial relies on the null result
        /// for an unknown name.
        /// </summary>
        public Material TubeMaterial
        {
            get 
            {
                foreach (Material someKey in curTubeMaterials)
                {
                    if (curMeterTubeMaterialName.Value.Equals(someKey.Name))
                    {
                        return someKey;
                    }
                }
                return null;      
            }
        }

        /// <summary>
        /// Pushes the flag to each non-null field whose declared type implements IResetable, found
        /// by reflection over public and private instance fields, then records it locally.
        /// </summary>
        public bool ResetFlag
        {
            get
            {
                return reset;
            }
            set
            {
                // GetInterface checks the field's declared type, not its runtime type, so a field
                // declared as a base type without the interface is skipped.
                FieldInfo[] fields = typeof(PrimaryElement).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

                for (int i = 0; i < fields.GetLength(0); ++i)
                {
                    if (fields[i].FieldType.GetInterface("IResetable") != null)
                    {
                        IResetable someField = (IResetable)fields[i].GetValue(this);
                        if (someField != null)
                        {
                            someField.ResetFlag = value;
                        }
                    }
                }

                reset = value;
            }
        }

        /// <summary>
        /// Assigning any value also clears Complete, so completeness must be set again after
        /// something marks the element changed.
        /// </summary>
        [XmlIgnore]
        public bool Changed
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
                complete = false;
            }
        }

        /// <summary>
        /// Set only from outside the class and cleared by the Changed setter.
        /// </summary>
        public bool Complete
        {
            get
            {
                return complete;
            }

            set
            {
                complete = value;
            }
        }

        /// <summary>
        /// Used to silence events during bulk updates; callers that set it to true must set it back
        /// to false to get events again.
        /// </summary>
        public bool AvoidPropertyChanged
        {
            get
            {
                return avoidPropertyChanged;
            }
            set
            {
                avoidPropertyChanged = value;
            }
        }

        #region Accessors for Name, Type, Id etc.

        /// <summary>
        /// Always marks the element and the wrapper changed and raises the event, even when the
        /// value is the same.
        /// </summary>
        public int Category
        {
            get
            {
                return curCategory.Value;
            }
            set
            {
                curCategory.Value = value;
                status = true;
                curCategory.Changed = true;
                NotifyPropertyChanged("Category");
            }
        }

        public int Type
        {
            get
            {
                return curType.Value;
            }
            set
            {
                curType.Value = value;
                status = true;
                curType.Changed = true;
                NotifyPropertyChanged("Type");
            }
        }

        public int Id
        {
            get
            {
                return curId.Value;
            }
            set
            {
                curId.Value = value;
                status = true;
                curId.Changed = true;
                NotifyPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Unlike Category, Type and Id, this setter leaves curName.Changed untouched.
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
        /// Builds a display label from Category, Type and Id. Some branches return a finished
        /// string; others fill primaryElementName and fall to the end, where Name is appended. For
        /// example Category 2 Type 2 yields its fixed prefix followed by Name, and Category 2 Type
        /// 1 with Id 4 matches no inner case, so the result is just Name.
        /// </summary>
        [XmlIgnore]
        public string TypeName
        {
            get
            {
                int typeId;
                string primaryElementName = "";

                // Category 1 returns straight away, so a type with no case here returns an empty
                // string rather than Name.
                if (Category == 1)
                {
                    typeId = this.Type;
                    switch (typeId)
                    {
                        case 1:
                            primaryElementName = "485 Annubar";
                            break;
                        case 2:
                            primaryElementName = "485, User Defined K";
                            break;
                        case 3:
                            primaryElementName = "485, Calibrated";
                            break;
                        case 4:
                            primaryElementName = "Diamond II+ Annubar";
                            break;
                        case 5:
                            primaryElementName = "Diamond II+, User Defined K";
                            break;
                        case 9:
                            primaryElementName = "585 Annubar";
                            break;
                        case 12:
                            primaryElementName = "405A / 3051SFC_A";
                            break;
                    }

                    return primaryElementName;
                }
                else if (Category == 2)
                {
                    typeId = this.Type;
                    switch (typeId)
                    {
                        case 1:
                            // Several types reuse typeId to switch on Id; an Id with no case
                            // breaks out with primaryElementName still empty, leaving only Name at
                            // the end.
                            typeId = this.Id;
                            switch (typeId)
                            {
                                case 1:
                                    return "ASME MFC-3M-2(2004) - Flange Tap";
                                case 2:
                                    return "ASME MFC-3M-2(2004) - Corner Tap";
                                case 3:
                                    return "ASME MFC-3M-2(2004) - D & D/2 Tap";
                            }
                            break;
                        case 2:
                            primaryElementName = "ASME MFC-3M-1989 ";
                            break;
                        case 3:
                            typeId = this.Id;
                            switch (typeId)
                            {
                                case 1:
                                    return "ISO 5167-2:2003 - Flange Tap";
                                case 2:
                                    return "ISO 5167-2:2003 - Corner Tap";
                                case 3:
                                    return "ISO 5167-2:2003 - D & D/2 Tap";
                            }
                            break;
                        case 4:
                            primaryElementName = "ISO 5167-1:1991,Amd.1:1998(E) ";
                            break;
                        case 5:
                            typeId = this.Id;
                            switch (typeId)
                            {
                                case 1:
                                    return "ISO 5167-1:1991(E) - Flange Tap";
                                case 2:
                                    return "ISO 5167-1:1991(E) - Corner Tap";
                                case 3:
                                    return "ISO 5167-1:1991(E) - D & D/2 Tap";
                            }
                            break;
                        case 6:
                            typeId = this.Id;
                            switch (typeId)
                            {
                                case 1:
                                    return "AGA 3 - Flange Tap";
                                case 2:
                                    return "AGA 3 - Corner Tap";
                            }
                            break;
                        case 7:
                            typeId = this.Id;
                            switch (typeId)
                            {
                                case 1:
                                    return "1195 - Standard";
                                case 2:
                                    return "1195 - Socket Weld / Threaded Body";
                                case 4:
                                    return "1195 - Cd w/Calibration Factor";
                            }
                            break;
                        case 8:
                            typeId = this.Id;
                            switch (typeId)
                            {
                                case 1:
                                    return "GOST - Flange Tap";
                                case 2:
                                    return "GOST - Corner Tap";
                                case 3:
                                    return "GOST - D & D/2 Tap";
                            }
                            break;
                        case 19:
                            typeId = this.Id;
                            switch (typeId)
                            {
                                case 1:
                                    return "ASME MFC-14M, Small Bore - Flange Tap";
                                case 2:
                                    return "ASME MFC-14M, Small Bore - Corner Tap";
                            }
                            break;
                        case 20:
                            typeId = this.Id;
                            switch (typeId)
                            {
                                case 1:
                                    // Type 20 always returns inside its branch: Ids 1 to 7 get
                                    // their own label and any other Id gets the default label.
                                    primaryElementName = "2 1/2 & 8D Tap Orifice";
                                    break;
                                case 2:
                                    primaryElementName = "Orifice, Calibrated Cd";
                                    break;
                                case 3:
                                    primaryElementName = "2 1/2 & 8D Tap Orifice Constant Cd";
                                    break;
                                case 4:
                                    primaryElementName = "Orifice, Constant Cd";
                                    break;
                                case 5:
                                    primaryElementName = "Orifice with Drain Hole - FT";
                                    break;
                                case 6:
                                    primaryElementName = "Orifice with Drain Hole - CT";
                                    break;
                                case 7:
                                    primaryElementName = "Orifice with Drain Hole - D&D/2";
                                    break;
                                default:
                                    primaryElementName = "2-1/2 & 8D - Standard ";
                                    break;
                            }

                            return primaryElementName;

                        case 21:
                            primaryElementName = "Orifice with Drain/Vent Hole ";
                            break;

                        case 22:
                            // Type 22 always returns: Id 1, Id 2, and every other Id each get a
                            // fixed label.
                            if (Id == 1)
                                return "405P - 1/2, 1, 1-1/2 Inch Line Size" ;
                            else if(Id == 2)
                                return "405P - 2 Inch and larger Line Size";
                            else
                                return "405P";
                   }
                }
                else if (Category == 3)
                {
                    if (Type == 1)
                    {
                        primaryElementName = "405C ";
                        return primaryElementName;
                    }

                    else if (Type == 2)
                    {
                        // For Types 2 and 3 an unmatched Id leaves the prefix in
                        // primaryElementName, so the fall-through appends Name after it.
                        primaryElementName = "1595 - ";
                        typeId = this.Id;
                        switch (typeId)
                        {
                            case 1:
                                primaryElementName += "Corner Tap";                                
                                return primaryElementName;
                            case 2:
                                primaryElementName += "Flange Tap"; 
                                return primaryElementName;
                            case 3:
                                primaryElementName += "D & D/2 Tap"; 
                                return primaryElementName;
                        }
                    }

                    else if (Type == 3)
                    {
                        primaryElementName = "9295 ";
                        typeId = this.Id;
                        switch (typeId)
                        {
                            case 1:
                                primaryElementName += "Process Meter - Std Beta";
                                return primaryElementName;
                            case 2:
                                primaryElementName += "Process Meter - Custom Beta";
                                return primaryElementName;
                        }
                    }
                }
                if (Category == 4)
                {
                    // Categories 4 to 6 prefix the category name from names; an unmatched Type
                    // keeps that prefix and Name is appended at the end.
                    primaryElementName = names.CategoryName + " - ";
                    typeId = this.Type;
                    switch (typeId)
                    {
                        case 1:
                            primaryElementName += "ASME Rough Weld Inlet";
                            return primaryElementName;
                        case 2:
                            primaryElementName += "ASME As Cast Inlet";
                            return primaryElementName;
                        case 3:
                            primaryElementName += "ISO Rough Weld Inlet";
                            return primaryElementName;
                        case 4:
                            primaryElementName += "ASME Machined Inlet";
                            return primaryElementName;
                        case 5:
                            primaryElementName += "ISO Machined Inlet";
                            return primaryElementName;
                        case 6:
                            primaryElementName += "ISO As Cast Inlet";
                            return primaryElementName;
                        case 7:
                            primaryElementName += "Calibrated Cd";
                            return primaryElementName;
                        case 8:
                            primaryElementName += "Constant Cd";
                            return primaryElementName;
                    }
                }
                if (Category == 5)
                {
                    primaryElementName = names.CategoryName + " - ";
                    typeId = this.Type;
                    switch (typeId)
                    {
                        case 1:
                            primaryElementName += "ASME Long Radius Wall Tap";
                            return primaryElementName;
                        case 2:
                            primaryElementName += "ISO Long Radius Wall Tap";
                            return primaryElementName;
                        case 3:
                            primaryElementName += "ISO ISA-1932";
                            return primaryElementName;
                        case 5:
                            primaryElementName += "Constant Cd";
                            return primaryElementName;
                        case 6:
                            primaryElementName += "ISO Nozzle Venturi";
                            return primaryElementName;
                    }
                }
                if (Category == 6)
                {
                    primaryElementName = names.CategoryName + " - ";
                    typeId = this.Type;
                    switch (typeId)
                    {
                        case 1:
                            primaryElementName += "Area Averaging Meter";
                            return primaryElementName;
                        case 2:
                            primaryElementName += "V-Cone® -Standard (Constant K)";
                            return primaryElementName;
                        case 3:
                            primaryElementName += "Wafer-Cone® (Constant K)";
                            return primaryElementName;
                        case 4:
                            primaryElementName += "Calibrated V-Cone ®";
                            return primaryElementName;
                        case 6:
                            primaryElementName += "Wedge Meter - Standard";
                            return primaryElementName;
                    }
                }

                // Reached by Category 7, by unknown categories, and by unmatched cases in
                // categories 2 to 6.
                primaryElementName += this.Name;
                return primaryElementName;
            }
        }

        /// <summary>
        /// Acts only on a real change and sets the element's status, but not the wrapper's Changed
        /// flag.
        /// </summary>
        public string OrificeMaterialName
        {
            get
            {
                return curOrificeMaterialName.Value;
            }
            set
            {
                if (OrificeMaterialName != value)
                {
                    curOrificeMaterialName.Value = value;
                    status = true;
                    NotifyPropertyChanged("OrificeMaterialName");
                }
            }
        }

        public string TubeMaterialName
        {
            get
            {
                return curMeterTubeMaterialName.Value;
            }
            set
            {
                if (TubeMaterialName != value)
                {
                    curMeterTubeMaterialName.Value = value;
                    status = true;
                    NotifyPropertyChanged("TubeMaterialName");
                }
            }
        }

#endregion Accessors for Name, Type, Id etc.

        #region Accessors for Temperature          
        /// <summary>
        /// System* temperature properties store and return the value as held; the User* pair
        /// converts it with the "Temperature" quantity.
        /// </summary>
        public double SystemOrificeTemperature
        {
            get
            {
                return curOrificeReferTemperature.Value;
            }
            set
            {
                curOrificeReferTemperature.Value = value;
                status = true;
                curOrificeReferTemperature.Changed = true;
                NotifyPropertyChanged("SystemOrificeTemperature");
            }
        }        
        
        /// <summary>
        /// Set during calculation: marks only the wrapper as changed, not the element, and raises
        /// no event.
        /// </summary>
        [XmlIgnore]
        public double ReynoldsNumber
        {
            get
            {
                return curReynoldsNumber.Value;
            }
            set
            {
                curReynoldsNumber.Value = value;
                curReynoldsNumber.Changed = true;
            }
        }

        /// <summary>
        /// Plain stored limits with no change tracking or events.
        /// </summary>
        [XmlIgnore]
        public double MinimumReynoldsNumber
        {
            get
            {
                return curMinimumReynoldsNumber;
            }
            set
            {
                curMinimumReynoldsNumber = value;
            }
        }

        public double MaximumReynoldsNumber
        {
            get
            {
                return curMaximumReynoldsNumber;
            }
            set
            {
                curMaximumReynoldsNumber = value;
            }
        }

        public double BetaCorrected
        {
            get
            {
                return curBetaCorrected;
            }
            set
            {
                curBetaCorrected = value;
            }
        }

        /// <summary>
        /// Marks the wrapper and the element changed but raises no event.
        /// </summary>
        public double BiasTerm
        {
            get
            {
                return curBiasTerm.Value;
            }
            set
            {
                curBiasTerm.Value = value;
                status = true;
                curBiasTerm.Changed = true;
            }
        }

        /// <summary>
        /// Reads and writes the same wrapper as SystemOrificeTemperature, converting it with
        /// Units.ConvertFromInt and ConvertToInt.
        /// </summary>
        [XmlIgnore]
        public double UserOrificeTemperature
        {
            get
            {
                return Units.ConvertFromInt("Temperature", curOrificeReferTemperature.Value);
            }
            set
            {
                curOrificeReferTemperature.Value = Units.ConvertToInt("Temperature", value);
                status = true;
                curOrificeReferTemperature.Changed = true;
                NotifyPropertyChanged("UserOrificeTemperature");
            }
        }

        /// <summary>
        /// A null stored tube temperature reads as 0.0; the setter always stores a non-null value.
        /// </summary>
        public double SystemTubeTemperature
        {
            get
            {
                return (curTubeReferTemperature.Value != null) ? ((double)curTubeReferTemperature.Value) : 0.0;
            }
            set
            {
                curTubeReferTemperature.Value = value;
                status = true;
                curTubeReferTemperature.Changed = true;
                NotifyPropertyChanged("SystemTubeTemperature");
            }
        }

        /// <summary>
        /// Reads through SystemTubeTemperature, so a null stored value is converted as 0.
        /// </summary>
        [XmlIgnore]
        public double UserTubeTemperature
        {
            get
            {
                return Units.ConvertFromInt("Temperature", SystemTubeTemperature);
            }
            set
            {
                curTubeReferTemperature.Value = Units.ConvertToInt("Temperature", value);
                status = true;
                curTubeReferTemperature.Changed = true;
                NotifyPropertyChanged("UserTubeTemperature");
            }
        }

        /// <summary>
        /// Null on the way out when nothing is stored.
        /// </summary>
        [XmlIgnore]
        public double? NullableUserTubeTemperature
        {
            get
            {
                return (curTubeReferTemperature.Value != null) ? (double?)Units.ConvertFromInt("Temperature", SystemTubeTemperature) : null;
            }
            set
            {
                // Clearing acts only when a value is stored and then raises the event without
                // setting status or the wrapper's Changed flag; a non-null value sets both.
                if(value == null)
                {
                   if (NullableUserTubeTemperature != null)
                   {
                      curTubeReferTemperature.Value = value;
                      NotifyPropertyChanged("NullableUserTubeTemperature");
                   }
                }
                else
                {
                    curTubeReferTemperature.Value = Units.ConvertToInt("Temperature", (double)value);
                    status = true;
                    curTubeReferTemperature.Changed = true;
                    NotifyPropertyChanged("NullableUserTubeTemperature");
                }
            }
        }

        #endregion Accessors for Temperature

        #region Accessors for Diameter

        /// <summary>
        /// The double? to double comparison treats a null stored value as different from every
        /// number, so the first assignment always stores and notifies, and repeating an equal value
        /// does nothing.
        /// </summary>
        public double SystemOrificeDiameter
        {
            get
            {
                return (curOrificeDiameter.Value != null) ? ((double)curOrificeDiameter.Value) : 0.0;                
            }
            set
            {
                if (curOrificeDiameter.Value != value)
                {
                    curOrificeDiameter.Value = value;
                    status = true;
                    curOrificeDiameter.Changed = true;
                    NotifyPropertyChanged("SystemOrificeDiameter");
                }
            }
        }
        
        /// <summary>
        /// Unlike SystemOrificeDiameter, this setter stores, marks changed and notifies even when
        /// the value is the same.
        /// </summary>
        [XmlIgnore]
        public double UserOrificeDiameter
        {
            get
            {
                return (curOrificeDiameter.Value != null)?Units.ConvertFromInt("Length", (double)curOrificeDiameter.Value):0.0;
            }
            set
            {
                curOrificeDiameter.Value = (double?)Units.ConvertToInt("Length", value);
                status = true;
                curOrificeDiameter.Changed = true;
                NotifyPropertyChanged("UserOrificeDiameter");
            }
        }

        /// <summary>
        /// Converts in both directions with "Length" and stores null for an empty entry. The event
        /// is raised under the name UserOrificeDiameter, so listeners bound to that name are
        /// refreshed.
        /// </summary>
        [XmlIgnore]
        [Bindable(true)]
        public double? NullableUserOrificeDiameter
        {
            get
            {
                return (curOrificeDiameter.Value != null) ? (double?)Units.ConvertFromInt("Length", (double)curOrificeDiameter.Value) : null;
            }
            set
            {
                if(value == null)
                {
                    curOrificeDiameter.Value = null;
                }
                else
                {
                    curOrificeDiameter.Value = (double?)Units.ConvertToInt("Length", (double)value);
                }
                status = true;
                curOrificeDiameter.Changed = true;
                NotifyPropertyChanged("UserOrificeDiameter");
            }
        }

        /// <summary>
        /// Always stores and notifies. Beta divides by this value and ValidateTubeDim compares it
        /// against its limit tables.
        /// </summary>
        public double SystemTubeDiameter
        {
            get
            {
                return (curMeterTubeDiameter.Value != null) ? ((double)curMeterTubeDiameter.Value) : 0.0;
            }
            set
            {
                curMeterTubeDiameter.Value = value;
                status = true;
                curMeterTubeDiameter.Changed = true;
                NotifyPropertyChanged("SystemTubeDiameter");
            }
        }

        [XmlIgnore]
        public double UserTubeDiameter
        {
            get
            {
                return (curMeterTubeDiameter.Value != null) ? Units.ConvertFromInt("Length", (double)curMeterTubeDiameter.Value) : 0.0;
            }
            set
            {
                curMeterTubeDiameter.Value = (double?)Units.ConvertToInt("Length", value);
                status = true;
                curMeterTubeDiameter.Changed = true;
                NotifyPropertyChanged("UserTubeDiameter");
            }
        }
        
        [XmlIgnore]
        [Bindable(true)]
        public double? NullableUserTubeDiameter
        {
            get
            {
                return (curMeterTubeDiameter.Value != null) ? (double?)Units.ConvertFromInt("Length", (double)curMeterTubeDiameter.Value) : null;
            }
            set
            {
                if(value == null)
                {
                    curMeterTubeDiameter.Value = null;
                }
                else
                {
                    curMeterTubeDiameter.Value = (double?)Units.ConvertToInt("Length", (double)value);
                }
                status = true;
                curMeterTubeDiameter.Changed = true;
                NotifyPropertyChanged("NullableUserTubeDiameter");
            }
        }

        /// <summary>
        /// Lower bound for the orifice diameter: ValidateOrificeDim flags WarnOrificeDimTooSmall
        /// below it. At the constructor's 0.0 only a negative diameter triggers it.
        /// </summary>
        public double PeDiameterMinimum
        {
            get
            {
                return curPeDiameterMinimum.Value;
            }
            set
            {
                curPeDiameterMinimum.Value = value;
                curPeDiameterMinimum.Changed = true;
            }
        }

        /// <summary>
        /// Read-only converted views for display of the limits.
        /// </summary>
        public double UserPeDiameterMinimum
        {
            get
            {
                return Units.ConvertFromInt("Length", (double)curPeDiameterMinimum.Value);
            }
        }

        /// <summary>
        /// Warning band used by the generic tail of ValidateTubeDim, which also overwrites these
        /// two values for some kinds while validating.
        /// </summary>
        public double MeterDiameterMinimum
        {
            get
            {
                return curMeterDiameterMinimum.Value;
            }
            set
            {
                curMeterDiameterMinimum.Value = value;
                curMeterDiameterMinimum.Changed = true;
            }
        }

        public double UserMeterDiameterMinimum
        {
            get
            {
                return Units.ConvertFromInt("Length", (double)curMeterDiameterMinimum.Value);
            }
        }

        public double MeterDiameterMaximum
        {
            get
            {
                return curMeterDiameterMaximum.Value;
            }
            set
            {
                curMeterDiameterMaximum.Value = value;
                curMeterDiameterMaximum.Changed = true;
            }
        }

        public double UserMeterDiameterMaximum
        {
            get
            {
                return Units.ConvertFromInt("Length", (double)curMeterDiameterMaximum.Value);
            }
        }

        /// <summary>
        /// The Error and Warning limits are written by ValidateTubeDim for the kinds it knows, so
        /// after a call they hold the limits last applied and the User* views show them.
        /// </summary>
        public double MeterDiameterMinimumError
        {
            get
            {
                return curMeterDiameterMinimumError.Value;
            }
            set
            {
                curMeterDiameterMinimumError.Value = value;
                curMeterDiameterMinimumError.Changed = true;
            }
        }
        /// <summary>
        /// Written only by the 585 and calibrated Category 1 branches of ValidateTubeDim, which
        /// then copy them into MeterDiameterMinimum and MeterDiameterMaximum.
        /// </summary>
        public double MeterDiameterMinimumWarning
        {
            get
            {
                return curMeterDiameterMinimumWarning.Value;
            }
            set
            {
                curMeterDiameterMinimumWarning.Value = value;
                curMeterDiameterMinimumWarning.Changed = true;
            }
        }

        public double MeterDiameterMaximumWarning
        {
            get
            {
                return curMeterDiameterMaximumWarning.Value;
            }
            set
            {
                curMeterDiameterMaximumWarning.Value = value;
                curMeterDiameterMaximumWarning.Changed = true;
            }
        }
      
        public double UserMeterDiameterMinimumError
        {
            get
            {
                return Units.ConvertFromInt("Length", (double)curMeterDiameterMinimumError.Value);
            }
        }

        public double MeterDiameterMaximumError
        {
            get
            {
                return curMeterDiameterMaximumError.Value;
            }
            set
            {
                curMeterDiameterMaximumError.Value = value;
                curMeterDiameterMaximumError.Changed = true;
            }
        }

        public double UserMeterDiameterMaximumError
        {
            get
            {
                return Units.ConvertFromInt("Length", (double)curMeterDiameterMaximumError.Value);
            }
        }

        public double ConstantKMinimumError
        {
            get
            {
                return curConstantKMinimumError.Value;
            }
            set
            {
                curConstantKMinimumError.Value = value;
                curConstantKMinimumError.Changed = true;
            }
        }

        public double ConstantKMaximumError
        {
            get
            {
                return curConstantKMaximumError.Value;
            }
            set
            {
                curConstantKMaximumError.Value = value;
                curConstantKMaximumError.Changed = true;
            }
        }

        #endregion Accessors for Diameter

        #region Accessors for Beta

        /// <summary>
        /// The four beta limits are read by ValidateBeta; they start at 0.0, so they must be set
        /// before validation, or every positive beta lands above BetaMaximumError.
        /// </summary>
        public double BetaMinimumWarn
        {
            get
            {
                return curBetaMinimumWarn.Value;
            }
            set
            {
                curBetaMinimumWarn.Value = value;
                curBetaMinimumWarn.Changed = true;
            }
        }

        public double BetaMaximumWarn
        {
            get
            {
                return curBetaMaximumWarn.Value;
            }
            set
            {
                curBetaMaximumWarn.Value = value;
                curBetaMaximumWarn.Changed = true;                
            }
        }

        public double BetaMinimumError
        {
            get
            {
                return curBetaMinimumError.Value;
            }
            set
            {
                curBetaMinimumError.Value = value;
                curBetaMinimumError.Changed = true;
            }
        }

        public double BetaMaximumError
        {
            get
            {
                return curBetaMaximumError.Value;
            }
            set
            {
                curBetaMaximumError.Value = value;
                curBetaMaximumError.Changed = true;
            }
        }     

        #endregion Accessors for Beta

        /// <summary>
        /// Shared by reference through Copy.
        /// </summary>
        public DischargeCoefficient DischargeCoefficient
        {
            get
            {
                return curCd;
            }
            set
            {
                curCd = value;
            }
        }

        [XmlIgnore]
        public PipeD PipeD
        {
            get
            {
                return curPipeD;
            }
            set
            {
                curPipeD = value;
            }
        }

        [XmlIgnore]
        public Ed2 Ed2
        {
            get
            {
                return curEd2;
            }
            set
            {
                curEd2 = value;
            }
        }

        [XmlIgnore]
        public GasExpansionFactor GasExpansion
        {
            get
            {
                return curGasExpansion;
            }
            set
            {
                curGasExpansion = value;
            }
        }
      
        /// <summary>
        /// Computed on every read and never stored. A tube diameter of zero within double.Epsilon
        /// returns 0 before any division; other kinds and unmatched types fall through to the plain
        /// orifice-to-tube ratio.
        /// </summary>
        [XmlIgnore]
        public double Beta
        {            
            get 
            {
                if (Math.Abs(SystemTubeDiameter) <= double.Epsilon)
                {
                    return 0;
                }

                else if (Category == 7) // Venturi Family Tube
                {
                    if (Type == 1 || Type == 2) // Herschel
                    {
                        // With r = orifice / tube diameter this evaluates acos(1 - 2r) / π minus
                        // (2 / π)(1 - 2r)√(r - r²), and the next line takes the square root. For r
                        // = 0.5: acos(0) / π = 0.5 and the second term is 0, so BetaCorrected =
                        // √0.5 ≈ 0.7071.
                        BetaCorrected = ((1 / Math.PI ) * Math.Acos(1 - (2 * (SystemOrificeDiameter / SystemTubeDiameter))))- (2 / Math.PI * (1 - (2 * (SystemOrificeDiameter / SystemTubeDiameter))) * Math.Pow(((SystemOrificeDiameter / SystemTubeDiameter)-Math.Pow((SystemOrificeDiameter / SystemTubeDiameter),2)),0.5));
                        BetaCorrected = Math.Pow(BetaCorrected, 0.5);
                        return BetaCorrected;
                    }
                }

                else if (Category == 6)  // Cone Meter Family Tube
                {
                    if(Type == 3 || Type == 2 || Type == 4)  
                    {
                        // Ratio r gives √(1 - r²); for orifice 3 and tube 4, r = 0.75 and the
                        // result is √0.4375 ≈ 0.6614, also stored in BetaCorrected.
                        BetaCorrected = SystemOrificeDiameter / SystemTubeDiameter;
                        BetaCorrected = Math.Sqrt(1 - (Math.Pow(BetaCorrected, 2)));
                        return BetaCorrected;
                    }                              
                }

                else if (Category == 2 && Type == 20 && Id >= 5 && Id <= 7)  // DrainHole
                {
                    // Uses the User* values; the units cancel in the ratio. For orifice 2, drain
                    // hole 0.2 and tube 4: (0.1)² × 0.55 = 0.0055, so 2 × 1.0055 / 4 = 0.50275. An
                    // orifice diameter of 0 makes the drain-hole ratio NaN or infinite.
                    return (UserOrificeDiameter * (1+ 0.55*(Math.Pow(UserDrainHoleDiameter/UserOrificeDiameter,2))))/UserTubeDiameter;                    
                }
                
                return SystemOrificeDiameter / SystemTubeDiameter; 

            }
        }

        /// <summary>
        /// Replacing the data marks the element changed and notifies; Freeze and Reset keep a
        /// cloned copy for the calibrated kinds.
        /// </summary>
        public CalibrationData CalibrationData
        {
            get
            {
                return curCalibrationData;
            }
            set
            {
                curCalibrationData = value;
                status = true;
                NotifyPropertyChanged("CalibrationData");
            }  
        }

        /// <summary>
        /// Marks the element changed but raises no event; CalculateSensorSizeValues585 writes it
        /// along with C1 and C2.
        /// </summary>
        public double ProbeWidth
        {
            get
            {
                return curProbeWidth.Value;
            }
            set
            {
                curProbeWidth.Value = value;
                status = true;
                curProbeWidth.Changed = true;
            }
        }

        public double C1
        {
            get
            {
                return curC1.Value; 
            }
            set
            {
                curC1.Value = value;
                // The chained assignment sets the wrapper's Changed flag and status to true in one
                // statement.
                status = curC1.Changed = true;
            }
        }

        public double C2
        {
            get
            {
                return curC2.Value;
            }
            set
            {
                curC2.Value = value;
                status = curC2.Changed = true;
            }
        }
            
        public double C3
        {
            get
            {
                return curC3.Value;
            }
            set
            {
                curC3.Value = value;
                status = curC3.Changed = true;
            }
        }
        
        /// <summary>
        /// Selector read by ValidateTubeDim, CalculateSensorSizeValues585 and
        /// GetSensorNameForAnnubar; values above each array length throw in
        /// GetSensorNameForAnnubar.
        /// </summary>
        public int SensorSize
        {
            get
            {
                return curSensorSize.Value;
            }
            set
            {
                curSensorSize.Value = value;
                status = curSensorSize.Changed = true;
            }
        }

        /// <summary>
        /// Sets status and notifies but leaves curKd2.Changed as it was; the Nullable form sets
        /// both.
        /// </summary>
        [Bindable(true)]
        public double ConstantK
        {
            get
            {
                return (curKd2.Value != null) ? ((double)curKd2.Value) : 0.0;
            }
            set
            {
                curKd2.Value = value;
                status = true;
                NotifyPropertyChanged("ConstantK");
            }
        }

        /// <summary>
        /// Null means no constant entered; ConstantK then reads 0.
        /// </summary>
        [XmlIgnore]
        [Bindable(true)]
        public double? NullableConstantK
        {
            get
            {
                return (curKd2.Value != null) ? ((double?)curKd2.Value) : null;
            }
            set
            {
                if(value == null)
                {
                    curKd2.Value = null;
                }
                else
                {
                    curKd2.Value = value;
                }
                status = true;
                curKd2.Changed = true;
                NotifyPropertyChanged("NullableConstantK");
            }
        }

        /// <summary>
        /// One-based index whose valid range depends on the kind: 1 to 12, 1 to 5 or 1 to 8 in
        /// CheckParams, and 1 to 10 or 1 to 7 in ValidateTubeDim and the bore tables.
        /// </summary>
        public int OrificeLineSize
        {
            get
            {
                return curOrificeLineSize.Value;
            }
            set
            {
                curOrificeLineSize.Value = value;
                status = true;
                curOrificeLineSize.Changed = true;
                NotifyPropertyChanged("OrificeLineSize");
            }
        }

        /// <summary>
        /// Marks the element changed without an event. CalculatePipeDiameter1195 takes a one-based
        /// line size, while CalculateOrificeDiameter1195 indexes with PipeLineSize directly as a
        /// zero-based position.
        /// </summary>
        public int PipeLineSize
        {
            get
            {
                return curPipeLineSize.Value;
            }
            set
            {
                curPipeLineSize.Value = value;
                status = true;
                curPipeLineSize.Changed = true;                
            }
        }

        /// <summary>
        /// Acts only on a real change and raises no event.
        /// </summary>
        public int NominalBetaSize
        {
            get
            {
                return curNominalBetaSize.Value;
            }
            set
            {
                if (curNominalBetaSize.Value != value)
                {
                    curNominalBetaSize.Value = value;
                    status = true;
                    curNominalBetaSize.Changed = true;
                }
            }
        }

        /// <summary>
        /// A null factor reads as 0.0 here; the constructor starts it at 1.0.
        /// </summary>
        public double CalibrationFactor
        {
            get
            {
                return (curFc.Value != null) ? ((double)curFc.Value) : 0.0;
            }
            set
            {
                curFc.Value = value;
                status = curFc.Changed = true;
                NotifyPropertyChanged("CalibrationFactor");
            }
        }

        [XmlIgnore]
        [Bindable(true)]
        public double? NullableCalibrationFactor
        {
            get
            {

                return (curFc.Value != null) ? ((double?)curFc.Value) : null;
            }
            set
            {
                if(value == null)
                {
                    curFc.Value = null;
                }
                else
                {
                    curFc.Value = value;
                }

                status = true;
                curFc.Changed = true;
                NotifyPropertyChanged("NullableCalibrationFactor");
            }
        }

        /// <summary>
        /// These wrapped selections neither mark the element changed nor raise events.
        /// </summary>
        public Beta9295Info StandardBeta
        {
            get
            {
                return curStandardBeta.Value;
            }
            set
            {
                curStandardBeta.Value = value;
            }
        }

        public ScheduleMeterInfo PipeSchedule
        {
            get
            {
                return curPipeSchedule.Value;
            }
            set
            {
                curPipeSchedule.Value = value;
            }
        }

        public double CalculatedPipeDiameter
        {
            get
            {
                return curCalculatedPipeDiameter.Value;
            }
            set
            {
                curCalculatedPipeDiameter.Value = value;
                status = curCalculatedPipeDiameter.Changed = true;
            }
        }

        /// <summary>
        /// Distinct from the DischargeCoefficient object property; this setter raises the event
        /// under the name DischargeCoefficient.
        /// </summary>
        public double DischargeCoeff
        {
            get
            {
                return (curdischargecoeff.Value != null) ? ((double)curdischargecoeff.Value) : 0;
            }
            set
            {
                curdischargecoeff.Value = value;
                status = curdischargecoeff.Changed = true;
                NotifyPropertyChanged("DischargeCoefficient");
            }
        }
        /// <summary>
        /// Returns the stored Value directly, which is already nullable.
        /// </summary>
        [XmlIgnore]
        [Bindable(true)]
        public double? NullableDischargeCoefficient
        {
            get
            {

                return (curdischargecoeff == null) ? null : curdischargecoeff.Value;
            }
            set
            {
                if(value == null)
                {
                    curdischargecoeff.Value = null;
                }
                else
                {
                    curdischargecoeff.Value = value;
                }

                status = true;
                curdischargecoeff.Changed = true;
                NotifyPropertyChanged("NullableDischargeCoefficient");
            }
        }
        /// <summary>
        /// The plain setters of the nullable coefficients raise the Nullable* name, so controls
        /// bound to the nullable view refresh after a plain assignment.
        /// </summary>
        public double FlowCoefficient
        {
            get
            {
                return (curFlowC.Value != null) ? ((double)curFlowC.Value) : 0;
            }
            set
            {
                curFlowC.Value = value;
                status = curFlowC.Changed = true;
                NotifyPropertyChanged("NullableFlowCoefficient");
            }
        }
        [XmlIgnore]
        [Bindable(true)]
        public double? NullableFlowCoefficient
        {
            get
            {

                return (curFlowC.Value != null) ? ((double?)curFlowC.Value) : null;
            }
            set
            {
                if(value == null)
                {
                    curFlowC.Value = null;
                }
                else 
                {
                    curFlowC.Value = value;                    
                }

                status = true;
                curFlowC.Changed = true;
                NotifyPropertyChanged("NullableFlowCoefficient");
            }
        }
        public double PipeRoughness {
            get
            {
                return (curPipeRoughness.Value != null) ? ((double)curPipeRoughness.Value) : 0;
            }

            set
            {
                curPipeRoughness.Value = value;
                status = curPipeRoughness.Changed = true;
                NotifyPropertyChanged("NullablePipeRoughness");
            }
        }
        [XmlIgnore]
        [Bindable(true)]
        public double? NullablePipeRoughness
        {
            get
            {
                return (curPipeRoughness.Value != null) ? ((double?)curPipeRoughness.Value) : null;
            }
            set
            {
                if(value == null)
                {
                    curPipeRoughness.Value = null;
                }
                else
                {
                    curPipeRoughness.Value = value;
                }
                status = true;
                curPipeRoughness.Changed = true;
                NotifyPropertyChanged("NullablePipeRoughness");
            }
        }

        /// <summary>
        /// When the current length unit's short name is "in", the stored value is treated as inches
        /// and shown in micro-inches: 0.0006 stored shows as 600. In any other unit it goes through
        /// the normal "Length" conversion.
        /// </summary>
        [XmlIgnore]
        [Bindable(true)]
        public double? NullableUserPipeRoughness
        {
            get 
            {
                if (curPipeRoughness.Value == null)
                {
                    return null;
                }

                else if (Units.GetCurrentUnit("Length").ShortName.Equals("in"))
                {
                     return Units.Convert(Units.LengthIn, Units.LengthMicroIn, (double)curPipeRoughness.Value);  
                }
                
                else
                {
                    return Units.ConvertFromInt("Length", (double)curPipeRoughness.Value);
                }
                
            }
            set
            {
                if (value == null)
                {
                    curPipeRoughness.Value = null;
                }

                else if (Units.GetCurrentUnit("Length").ShortName.Equals("in"))
                {
                    // The reverse conversion, from micro-inches back to inches, keeps the stored
                    // value in the same unit the getter expects.
                    curPipeRoughness.Value = Units.Convert(Units.LengthMicroIn, Units.LengthIn, (double)value);                }
                
                else
                {                                   
                    curPipeRoughness.Value = Units.ConvertToInt("Length", (double)value);
                }

                status = true;
                curPipeRoughness.Changed = true;
                NotifyPropertyChanged("NullablePipeRoughness");
            }
        }

        /// <summary>
        /// InitialRadius.
        /// </summary>        
        public double InitialRadius
        {
            get
            {
                return (curInitialRadius.Value != null) ? ((double)curInitialRadius.Value) : 0;
            }
            set
            {
                curInitialRadius.Value = value;
                status = curInitialRadius.Changed = true;
                NotifyPropertyChanged("NullableInitialRadius");
            }
        }
        [XmlIgnore]
        [Bindable(true)]
        public double? NullableInitialRadius
        {
            get
            {
                return (curInitialRadius.Value != null) ? ((double?)curInitialRadius.Value) : null;
            }
            set
            {
                if(value == null)
                {
                    curInitialRadius.Value = null;
                }
                else
                {
                    curInitialRadius.Value = value;
                }

                status = true;
                curInitialRadius.Changed = true;
                NotifyPropertyChanged("NullableInitialRadius");
            }
        }
        
        /// <summary>
        /// Same micro-inch handling as NullableUserPipeRoughness, applied to the initial radius.
        /// </summary>
        [XmlIgnore]
        [Bindable(true)]
        public double? NullableUserInitialRadius
        {
            get 
            {
                if (curInitialRadius.Value == null)
                {
                    return null;          
                }
                 
                else if (Units.GetCurrentUnit("Length").ShortName.Equals("in"))
                {
                     return Units.Convert(Units.LengthIn, Units.LengthMicroIn, (double)curInitialRadius.Value);    
                }
                
                else
                {
                    return Units.ConvertFromInt("Length", (double)curInitialRadius.Value);
                }
                
            }
            set
            {
                if (value == null)
                {
                    curInitialRadius.Value = null;
                }

                else if (Units.GetCurrentUnit("Length").ShortName.Equals("in"))
                {
                    curInitialRadius.Value = Units.Convert(Units.LengthMicroIn, Units.LengthIn, (double)value);                }
                
                else
                {                                   
                    curInitialRadius.Value = Units.ConvertToInt("Length", (double)value);
                }

                status = true;
                curInitialRadius.Changed = true;
                NotifyPropertyChanged("NullableInitialRadius");
            }
        }

        /// <summary>
        /// A null interval reads as 0; the setter notifies the nullable view's name.
        /// </summary>
        public double IntercontrolInterval
        {
            get
            {
                return (curIntercontrolInterval.Value != null) ? ((double)curIntercontrolInterval.Value) : 0;
            }
            set
            {
                curIntercontrolInterval.Value = value;
                status = curIntercontrolInterval.Changed = true;
                NotifyPropertyChanged("NullableIntercontrolInterval");
            }
        }
        [XmlIgnore()]
        [Bindable(true)]
        public double? NullableIntercontrolInterval
        {
            get
            {
                return (curIntercontrolInterval.Value != null) ? ((double?)curIntercontrolInterval.Value) : null;
            }
            set
            {
                if(value == null)
                {
                    curIntercontrolInterval.Value = null;
                }
                else
                {
                    curIntercontrolInterval.Value = value;
                }

                status = true;
                curIntercontrolInterval.Changed = true;
                NotifyPropertyChanged("NullableIntercontrolInterval");
            }
        }

        /// <summary>
        /// DrainHoleDiameter.
        /// </summary>        
         public double DrainHoleDiameter
         {
            get
            {
                return (curDrainHoleDiameter.Value != null) ? ((double)curDrainHoleDiameter.Value) : 0;
            }
            set
            {
                curDrainHoleDiameter.Value = value;
                status = curDrainHoleDiameter.Changed = true;
                NotifyPropertyChanged("NullableDrainHoleDiameter");
            }
        }
        [XmlIgnore()]
        [Bindable(true)]
        public double? NullableDrainHoleDiameter
        {
            get
            {
                return (curDrainHoleDiameter != null && curDrainHoleDiameter.Value != null) ? ((double?)curDrainHoleDiameter.Value) : null;
            }
            set
            {
                if (value == null)
                {
                    curDrainHoleDiameter.Value = null;
                }
                else
                {
                    curDrainHoleDiameter.Value = value;
                }

                status = true;
                curDrainHoleDiameter.Changed = true;
                NotifyPropertyChanged("NullableDrainHoleDiameter");
            }
        }
        
        /// <summary>
        /// Null reads as 0 here, and Beta's drain-hole formula uses that value. The setter raises
        /// both the User and the Nullable names so either binding refreshes.
        /// </summary>
        public double UserDrainHoleDiameter
        {
            get 
            {
                if (curDrainHoleDiameter == null || curDrainHoleDiameter.Value == null)
                {
                    return 0;
                }
                else
                {
                    return Units.ConvertFromInt("Length", (double)curDrainHoleDiameter.Value);                    
                }
            }
            set 
            {
                curDrainHoleDiameter.Value = Units.ConvertToInt("Length", value);
                status = true;
                curDrainHoleDiameter.Changed = true;
                NotifyPropertyChanged("UserDrainHoleDiameter");
                NotifyPropertyChanged("NullableDrainHoleDiameter");
            }
        }


        /// <summary>
        /// Not marked XmlIgnore, unlike the other Nullable* views.
        /// </summary>
        public double? NullableUserDrainHoleDiameter
        {
            get
            {
                if (curDrainHoleDiameter == null || curDrainHoleDiameter.Value == null)
                {
                    return null;
                }
                else
                {
                    return (double?)Units.ConvertFromInt("Length", (double)curDrainHoleDiameter.Value);                    
                }
            }
            set
            {
                
                if(value == null)
                {
                    curDrainHoleDiameter.Value = null;
                }
                else
                {
                    curDrainHoleDiameter.Value = (double?)Units.ConvertToInt("Length", (double)value);
                }

                status = true;
                curDrainHoleDiameter.Changed = true;
                NotifyPropertyChanged("UserDrainHoleDiameter");
                NotifyPropertyChanged("NullableDrainHoleDiameter");
            }
        }
        
        #endregion Accessors for Pipe Diameter
        
        /// <summary>
        /// Public, so other code can raise any property name; nothing is sent while
        /// AvoidPropertyChanged is true or when there are no subscribers.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            if(!avoidPropertyChanged)
               if(PropertyChanged != null )
                  PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        #region Class methods

        /// <summary>
        /// Reset class member to last flushed value.
        /// </summary>
        public void Reset()
        {
            // Rolls each non-null IResetable field back, found by the same reflection walk as
            // Freeze, before the hand-managed state is restored.
            FieldInfo[] fields = typeof(PrimaryElement).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

            for (int i = 0; i < fields.GetLength(0); ++i)
            {
                if (fields[i].FieldType.GetInterface("IResetable") != null)
                {
                    IResetable someField = (IResetable)fields[i].GetValue(this);
                    if (someField != null)
                    {
                        someField.Reset();
                    }
                }
            }
            
            // The Joule-Thomson flag is restored directly, without the property setter, so it
            // neither marks the element changed nor raises its own event.
            curJouleThomsonSpecified = prevJouleThomsonSpecified;

            // With no snapshot, the edited calibration data stays in place.
            if (prevCalibrationData != null)
            {
                curCalibrationData = (CalibrationData)prevCalibrationData.Clone();
            }
            // Raises only Id, Category, Type, ReadyToBeDisplayed and CalibrationData, so listeners
            // bound to other properties get no event from Reset.
            NotifyAllProperties();
            
        }

        /// <summary>
        /// Flushes changes of one class member to curMembers class.
        /// </summary>
        public void Freeze()
        {
            // Makes the current values of each non-null IResetable field the point that Reset
            // returns to.
            FieldInfo[] fields = typeof(PrimaryElement).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);

            for (int i = 0; i < fields.GetLength(0); ++i)
            {
                if (fields[i].FieldType.GetInterface("IResetable") != null)
                {
                    IResetable someField = (IResetable)fields[i].GetValue(this);
                    if (someField != null)
                    {
                        someField.Freeze();
                    }
                }
            }            
           
            //set calibration data as frozen
            if (Category == 2 && Type == 20 && Id == 2 || Category == 1 && Type == 3 || Category == 6 && Type == 4 ||
                Category == 4 && Type == 7)
            {
                // Only Category 2 Type 20 Id 2, Category 1 Type 3, Category 6 Type 4 and Category
                // 4 Type 7 snapshot their calibration data; for other kinds prevCalibrationData
                // keeps any older snapshot, which a later Reset would still clone back.
                prevCalibrationData = (CalibrationData)curCalibrationData.Clone();
            }

            //set joulethomson as frozen
            prevJouleThomsonSpecified = curJouleThomsonSpecified;
        }

        /// <summary>
        /// Clears all class member.
        /// </summary>
        public void ClearAll()
        {
            // Goes through the property setters, so these three raise events and set status;
            // status is forced back to false at the end, after every setter here has run.
            Category = NullId;
            Type = NullId;
            Id = NullId;
            
            curName.Clear();
            curFullName.Clear();

            curOrificeDiameter.Clear();
            curReynoldsNumber.Clear();
            curMinimumReynoldsNumber = 0;
            curMaximumReynoldsNumber = 0;
            GroupName = "";
            curOrificeMaterialName.Clear();
            curOrificeThermExpansion.Clear();
            curOrificeReferTemperature.Clear();
                        
            curMeterTubeDiameter.Clear();
            curMeterTubeMaterialName.Clear();
            curTubeThermExpansion.Clear();
                        
            // Copy shares these coefficient objects, and names below, by reference, so clearing
            // them in place also clears them in the element they were copied from.
            curCd.Clear();
            curEd2.Clear();
            curPipeD.Clear();

            curTubeReferTemperature.Clear();

            curPeDiameterMinimum.Clear();
            curMeterDiameterMaximum.Clear();
            curMeterDiameterMinimum.Clear();
            curMeterDiameterMaximumError.Clear();
            curMeterDiameterMinimumError.Clear();
            
            curBetaMaximumWarn.Clear();
            curBetaMinimumWarn.Clear();
            curBetaMaximumError.Clear();
            curBetaMinimumError.Clear();

            curMeterDiameterMaximumError.Clear();
            curMeterDiameterMinimumError.Clear();
            curNominalBetaSize.Clear();
            curOrificeLineSize.Clear();
            curPipeLineSize.Clear();
            
            curSensorSize.Clear();
            curJouleThomsonCoefficient.Clear();
            curBiasTerm.Clear();
            curGasExpansion.Clear();
            // Copy shares these lists by reference with the source element, so new empty lists
            // are assigned here and the source's lists keep their contents.
            curPeMaterials = new BindingList<Material>();
            curTubeMaterials = new BindingList<Material>();            
            curFlowC.Clear();
            curPipeRoughness.Clear();            
            curInitialRadius.Clear();
            curIntercontrolInterval.Clear();

            curCalculatedPipeDiameter.Clear();
            
            curdischargecoeff.Clear();
                
            // A fresh object replaces the data rather than clearing it, so prevCalibrationData
            // still holds the last frozen copy; a null field stays null.
            if (curCalibrationData != null)
            {
                curCalibrationData = new CalibrationData();
            }

            JouleThomsonSpecified = false;
                
            UseKd2OrCd = false;
            curKd2.Clear();
            Cd = 0;
            // Cleared after the setters above, so ClearAll leaves Changed false; Complete is
            // cleared only if JouleThomsonSpecified actually changed.
            status = false;
            
            genCfEd2 = null;
            genCfCd = null;
            genCfPipeD = null;
            
            // names may be null, for example on an element never given Names.
            if (names != null)
            {
                names.Clear();
            }
        }

        /// <summary>
        /// Copies identity, shared lookup data and limits only: diameters, temperatures, material
        /// names, sensor and line sizes, calibration data and Name are left as they were. src must
        /// not be null.
        /// </summary>
        public void Copy(PrimaryElement src)
        {
            // Each setter raises its own event, so listeners briefly see the new Category with the
            // old Id and Type.
            Category = src.Category;
            Id = src.Id;
            Type = src.Type;

            // Lists, Names and coefficient objects are taken by reference, so both elements share
            // them after the copy.
            if (src.pipeSizes != null)
            {
                pipeSizes = src.pipeSizes;
            }

            if (src.pipeSchedules != null)
            {
                pipeSchedules = src.pipeSchedules;
            }

            if (src.pipeScheduleInfo != null)
            {
                pipeScheduleInfo = src.pipeScheduleInfo;
            }
            
            if (src.GroupName != null)
            {
                GroupName = src.GroupName;
            }
            
            if (src.Names != null)
            {
                Names = src.Names;
            }
                        
            AllPeMaterials = src.AllPeMaterials;
            AllTubeMaterials = src.AllTubeMaterials;

            // Limits are copied by value through their properties, marking the wrappers changed;
            // the error and warning limits are not copied.
            PeDiameterMinimum = src.PeDiameterMinimum;
            MeterDiameterMinimum = src.MeterDiameterMinimum;
            MeterDiameterMaximum = src.MeterDiameterMaximum;

            BetaMaximumWarn = src.BetaMaximumWarn;
            BetaMinimumWarn = src.BetaMinimumWarn;
            BetaMaximumError = src.BetaMaximumError;
            BetaMinimumError = src.BetaMinimumError;
 
            if (src.Ed2 != null)
            {
                Ed2 = src.Ed2;
            }
            
            if (src.DischargeCoefficient != null)
            {
                DischargeCoefficient = src.DischargeCoefficient;
            }
            
            if (src.PipeD != null)
            {
                PipeD = src.PipeD;
            }

            if (src.GasExpansion != null)
            {
                GasExpansion = src.GasExpansion;
            }

            // These setters mark the element changed but raise no events.
            C1 = src.C1;
            C2 = src.C2;
            C3 = src.C3;
            ProbeWidth = src.ProbeWidth;
        }

        /// <summary>
        /// Called by Reset to refresh bindings after a rollback.
        /// </summary>
        public void NotifyAllProperties()
        {
            NotifyPropertyChanged("Id");
            NotifyPropertyChanged("Category");
            NotifyPropertyChanged("Type");
            NotifyPropertyChanged("ReadyToBeDisplayed");            
            if (curCalibrationData != null)
            {
                NotifyPropertyChanged("CalibrationData");
            }
        }

        /// <summary>
        /// Fails on an unknown tube material name or a material Id outside 1 to 28.
        /// </summary>
        public bool CheckPipeMaterial()
        {
            if (TubeMaterial == null || TubeMaterial.Id < 1 || TubeMaterial.Id > 28)
                return false;
            return true;
        }

        /// <summary>
        /// Starts false and can only become true through a valid primary id; the material checks
        /// after it can only turn the result false again.
        /// </summary>
        public bool CheckParams()
        {
            bool result = false;

            if (CheckPrimaryId())
            {
                if (Category == 2 && Type == 7) //1195 - check for pipe size between 1 and 3, inclusive...
                {
                    result = PipeLineSize > 0 && PipeLineSize <= 3;
                }

                else if (Category == 3 && Type == 2) //check for orificeline size between 1 and 12, inclusive... 1595
                {
                    result = (OrificeLineSize > 0 && OrificeLineSize <= 12);
                }
                else if (Category == 3 && Type == 1) //check for orificeline size between 1 and 5, inclusive... 405
                {
                    result = (OrificeLineSize > 0 && OrificeLineSize <= 5);
                }
                
                else if (Type == 22) //405P - check for orifice line size between 1 and 8, inclusive...
                {
                    // Checked for Type 22 in any category not matched above; for example Category
                    // 2 Type 22 with OrificeLineSize 9 fails here.
                    result = OrificeLineSize > 0 && OrificeLineSize <= 8;
                }
                else //all other primary element types...
                {
                    result = true;
                }
            }

            // The orifice material must resolve by name and have an Id from 1 to 7.
            if (OrificeMaterial == null || OrificeMaterial.Id < 1 || OrificeMaterial.Id > 7)
            {
                result = false;
            }

            if (!CheckPipeMaterial())
            {
                result = false;
            }

            return result;
        }

        public bool CheckPrimaryId()
        {
            // Id >= NullId together with Id != 0 accepts -1 or 1 to 7; for example Category 3 Type
            // 2 Id -1 passes, while Id 0 or 8 fails.
            return (Category > 0 && Category <= 7 && Type > 0 && Type <= 22 && Id >= NullId && Id != 0 && Id <= 7);
        }

        #region BoreDiameterCalculations

        /// <summary>
        /// Row is lineSize 1 to 12, column is betaSize 1 to 11, and the table entry is doubled: (1,
        /// 1) gives 2 × 0.207 = 0.414 and (12, 11) gives 15.836. Row 1 has 0.0 for beta 10 and 11,
        /// so those return 0.
        /// </summary>
        public double CalculateOrificeBoreDiameter1595(int lineSize, int betaSize)
        {
            double[,] diameters =
            {
                {0.207, 0.258, 0.310, 0.362, 0.413, 0.465, 0.517, 0.568, 0.620, 0.0, 0.0},

                {0.307, 0.384, 0.460, 0.537, 0.614, 0.690, 0.767, 0.844, 0.920, 0.997, 1.074},

                {0.403, 0.503, 0.604, 0.705, 0.805, 0.906, 1.007, 1.107, 1.208, 1.308, 1.409},

                {0.607, 0.758, 0.910, 1.061, 1.213, 1.365, 1.516, 1.668, 1.820, 1.971, 2.123},

                {0.798, 0.998, 1.197, 1.397, 1.596, 1.796, 1.995, 2.195, 2.394, 2.594, 2.793},

                {1.002, 1.253, 1.503, 1.754, 2.004, 2.255, 2.505, 2.756, 3.006, 3.257, 3.507},

                {1.200, 1.500, 1.800, 2.100, 2.400, 2.700, 3.000, 3.300, 3.600, 3.900, 4.200},

                {1.312, 1.641, 1.969, 2.297, 2.625, 2.953, 3.281, 3.609, 3.937, 4.265, 4.593},

                {1.500, 1.875, 2.250, 2.625, 3.000, 3.375, 3.750, 4.125, 4.500, 4.875, 5.250},

                {1.688, 2.110, 2.531, 2.953, 3.375, 3.797, 4.219, 4.641, 5.063, 5.485, 5.907},

                {1.881, 2.352, 2.822, 3.292, 3.762, 4.233, 4.703, 5.173, 5.644, 6.114, 6.584},

                {2.262, 2.828, 3.394, 3.959, 4.525, 5.090, 5.656, 6.222, 6.787, 7.353, 7.918}
            };

            // Out-of-range indices return 0.0 instead of throwing.
            if (betaSize > 11 || betaSize < 1 || lineSize < 1 || lineSize > 12)
            {
                return 0.0;
            }
                        
            return 2 * diameters[lineSize - 1, betaSize - 1];
        }

        /// <summary>
        /// 405C nominal beta bore diameters in inches
        /// </summary>
        public double CalculateOrificeBoreDiameter405C(int lineSize, int betaSize)    //inch
        {
            // Seven line-size rows by three beta columns, doubled on return like the 1595 table.
            double[,] diameters =
                           {        
                {   0.413, 0.517, 0.620  },
                {   0.614, 0.767, 0.997  },
                {   0.805, 1.007, 1.309  },
                {   1.213, 1.516, 1.971  },
                {   1.596, 1.995, 2.594  },
                {   2.004, 2.505, 3.257  },
                {   2.400, 3.000, 3.900  },               
                       };
                         
            if (betaSize > 4 || betaSize < 1 || lineSize < 1 || lineSize > 7)
            {               
                return 0.0;
            }   
            // betaSize 4 reuses column 3, the same one betaSize 3 reads, so (1, 3) and (1, 4) both
            // return 2 × 0.620 = 1.24.
            if (betaSize == 4)
                return 2*diameters[lineSize-1 , betaSize - 2];
                         
            return 2*diameters[lineSize-1 , betaSize-1];
        }

        /// <summary>
        /// Same index rules as CalculateOrificeBoreDiameter405C but not doubled; all columns in a
        /// row are equal, so (4, 2) gives 6.065.
        /// </summary>
        public double CalculatePipeDiameter405C(int lineSize, int betaSize)    //inch
        {
            double[,] diameters =
                           {        
                {   2.067, 2.067, 2.067  },
                {   3.068, 3.068, 3.068  },
                {   4.026, 4.026, 4.026  },
                {   6.065, 6.065, 6.065  },
                {   7.981, 7.981, 7.981  },
                {   10.02, 10.02, 10.02  },
                {   12.00, 12.00, 12.00  },               
                       };

            if (betaSize > 4 || betaSize< 1 || lineSize < 1 || lineSize > 7)
            {                
                return 0.0;
            }
            if (betaSize == 4)
                return diameters[lineSize - 1, betaSize - 2];

            return diameters[lineSize - 1, betaSize - 1];
        }

        /// <summary>
        /// Ten line-size rows by three beta columns, returned as stored; out-of-range indices give
        /// 0.0.
        /// </summary>
        public double CalculatePipeDiameter405P(int lineSize, int betaSize)    //inch
        {
            double[,] diameters =
            {
                {    0.622,    0.622,    0.622},
                {    1.049,    1.049,    1.049},
                {    1.610,    1.610,    1.610},  
                {    2.067,    2.067,    2.067},
                {    3.068,    3.068,    3.068},
                {    4.026,    4.026,    4.026},     
                {    6.065,    6.065,    6.065},
                {    7.981,    7.981,    7.981},
                {   10.020,   10.020,   10.020},
                {   12.000,   12.000,   12.000}

            };

            if (betaSize > 3 || betaSize < 1 || lineSize < 1 || lineSize > 10)
            {
                return 0.0;
            }
            return diameters[lineSize - 1, betaSize - 1];               
        }

        /// <summary>
        /// Same indexing as CalculatePipeDiameter405P; (1, 3) gives 0.404.
        /// </summary>
        public double CalculateOrificeDiameter405P(int lineSize, int betaSize)    //inch
        {
            double[,] diameters =
            {
                {    0.249,    0.311,    0.404},
                {    0.420,    0.525,    0.682},
                {    0.644,    0.805,    1.047},  
                {    0.827,    1.034,    1.344},
                {    1.227,    1.534,    1.994},
                {    1.610,    2.013,    2.617},     
                {    2.426,    3.033,    3.942},
                {    3.192,    3.991,    5.188},
                {    4.008,    5.010,    6.513},
                {    4.800,    6.000,    7.800}

            };

            if (betaSize > 3 || betaSize < 1 || lineSize < 1 || lineSize > 10)
            {
                return 0.0;
            }
            return diameters[lineSize - 1, betaSize - 1];  
        }        

        /// <summary>
        /// For Category 2 Type 7, Ids 1, 3 and 4 read the first column and Id 2 the second:
        /// lineSize 2 with Id 2 gives 1.049. Every other kind or Id returns 0.0.
        /// </summary>
        public double CalculatePipeDiameter1195(int lineSize)
        {
            //Pipe diameter in inch
            double[,] diameters =
            {
                {0.664, 0.622},               
                {1.097, 1.049},
                {1.567, 1.500}
            };

            double result = 0.0;

            if (lineSize > 4)
            {
                return result;
            }

            if (Category == 2 && Type == 7)
            {
                switch (Id)
                {
                    case 1:
                    case 3:
                    case 4:
                        result = diameters[lineSize - 1, 0];
                        break;
                    case 2:
                        result = diameters[lineSize - 1, 1];
                        break;
                }
            }           

            return result;
        }

        /// <summary>
        /// Picks a bore list by exact equality of SystemTubeDiameter with 0.5, 1.0 or 1.5, so a
        /// value such as 1.0000001 selects none and returns 0. PipeLineSize is a zero-based
        /// position: tube 1.0 with PipeLineSize 2 gives 0.345; a position outside the list gives 0.
        /// </summary>
        public double CalculateOrificeDiameter1195()
        {
            //Orifice Diameter in inch
            double[] diameters = null;
            if (SystemTubeDiameter == 0.5)
                diameters = new double [] { 0.010, 0.014, 0.020, 0.034, 0.066, 0.109, 0.16, 0.196, 0.26, 0.34 }; 

            else if(SystemTubeDiameter == 1.0)
                diameters = new double[] {0.15, 0.25, 0.345, 0.5, 0.63, 0.8 };

            else if(SystemTubeDiameter == 1.5)
                diameters = new double[] {0.295, 0.376, 0.512, 0.748, 1.022, 1.184};
           
            if(diameters == null || PipeLineSize < 0 || PipeLineSize >= diameters.Length)
            {
                return 0;
            }                      

         return  diameters[PipeLineSize];   
        }      

        #endregion BoreDiameterCalculations

        /// <summary>
        /// SensorSize 1 to 3 sets ProbeWidth, C1 and C2 through their setters, marking the element
        /// changed, and sets BetaCorrected = 4 × width / (π × tube diameter). Size 1 with tube 4
        /// gives 3.2 / 12.566 ≈ 0.2546. Any other size changes nothing.
        /// </summary>
        public void CalculateSensorSizeValues585 ()
        {
            switch (SensorSize)
            {
                case 1:
                    ProbeWidth = 0.8;
                    C1 = -1.206;
                    C2 = 1.127;
                    BetaCorrected =(4 *ProbeWidth)/(Math.PI * SystemTubeDiameter);
                    break;
                case 2:
                    ProbeWidth = 1.2;
                    C1 = -1.219;
                    C2 = 1.168;
                    BetaCorrected = (4 * ProbeWidth) / (Math.PI * SystemTubeDiameter);
                    break;
                case 3:
                    ProbeWidth = 2.28;
                    C1 = -1.211;
                    C2 = 1.248;
                    BetaCorrected = (4 * ProbeWidth) / (Math.PI * SystemTubeDiameter);
                    break;
            }
        }

        /// <summary>
        /// OrificeLineSize must be 1 to 7; other values index outside the seven entries and throw
        /// IndexOutOfRangeException.
        /// </summary>
        public double CalculateMeterD405A()
        {
            double[] diameters = { 1.939, 2.900, 3.826, 5.761, 7.625, 9.562, 11.374 };
            return diameters[OrificeLineSize - 1];
        }

        /// <summary>
        /// Returns 0.0 for kinds other than the three handled here.
        /// </summary>
        public double GetBetaByIndex()
        {
            double result = 0.0;

            double[] b405 = { 0.4, 0.5, 0.6, 0.65 };
            double[] b1595 = { 0.2, 0.25, 0.3, 0.35, 0.4, 0.45, 0.5, 0.55, 0.6, 0.65, 0.7, 0.75 };

            if (Category == 3 && Type == 1)
            {
                // For Category 3 Type 1, NominalBetaSize 1, 2 and 4 give 0.4, 0.5 and 0.65
                // directly; values with no case leave 0.0.
                switch (NominalBetaSize - 1)
                {
                    case 0: case 1: case 3:                        
                        result = b405[NominalBetaSize - 1];
                        break;
                    // NominalBetaSize 3 gives 0.6 only for OrificeLineSize 1; every other line
                    // size reads the next entry, 0.65.
                    case 2:
                        if (OrificeLineSize == 1)
                        {
                            result = b405[NominalBetaSize - 1];
                            break;
                        }
                        result = b405[NominalBetaSize];
                        break;

                }
            }
            else if (Category == 2 && Type == 22)
            {
                // For Category 2 Type 22, sizes 1 and 2 give 0.4 and 0.5, and size 3 skips to
                // 0.65.
                switch (NominalBetaSize - 1)
                {
                    case 0: case 1:
                        result = b405[NominalBetaSize - 1];
                        break;
                    case 2:
                        result = b405[NominalBetaSize];
                        break;

                }
            }
            else if (Category == 3 && Type == 2)
            {
                // Direct one-based lookup, so NominalBetaSize must be 1 to 12; size 5 gives 0.4.
                result = b1595[NominalBetaSize - 1];
            }

            return result;
        }

        /// <summary>
        /// Same offsets as UserLineSizeName but always from the US list, whatever the current unit
        /// standard; an index outside the 15 entries throws IndexOutOfRangeException.
        /// </summary>
        public string GetLineSizeName()
        {            
            string val = string.Empty;
            string[] lengthEU = { "0.5", "1", "1.5", "2", "3", "4", "6", "8", "10", "12", "14", "16", "18", "20", "24" };

            if (Category == 3 && Type == 1 || Category == 3 && Type == 2)
            //orifice line size
            {
                val = lengthEU[OrificeLineSize + 2];

            }

            else if (Category == 2 && Type == 22)
            {
                val = lengthEU[OrificeLineSize - 1];
            }
            else if (Category == 2 && Type == 7)
            {
                val = lengthEU[PipeLineSize - 1];
            }
            else if (Category == 1 && Type == 12)
            {
                val = lengthEU[OrificeLineSize + 2];
            }

            return val;
        }

        public string GetSensorNameForAnnubar()
        {
            string result = string.Empty;
            string[] sensorSizeNameDII = { "Sensor Size 1", "Sensor Size 2", "Sensor Size 3" };
            string[] sensorSizeNameDIIPlus = { "Series #10", "Series #15/#16", "Series #25/#26", "Series #35/#36", "Series #45/#46" };

            // Only Category 1 with a positive SensorSize gets a label; types 1 to 3 use the
            // three-entry list, types 4 and 5 the five-entry list and type 9 the three inline
            // labels.
            if (Category == 1 && SensorSize > 0) //Annubar PrimaryElement
            {
                if (Type == 1 || Type == 3 || Type == 2) //Type = Diamond II , Type = 3 --> Diamond II Calibrated , Type = 2--> Diamond II 'User-defined k'
                {
                    result = sensorSizeNameDII[SensorSize - 1];
                }
                else if (Type == 4 || Type == 5) //Type = Diamond II+, Type = 5 --> Diamond II+ 'User-defined k'
                {
                    result = sensorSizeNameDIIPlus[SensorSize - 1];
                }
                else if (Type == 9) //585
                {
                    result = new string[] { "11", "22", "44" }[SensorSize - 1];
                }
            }
            return result;
        }



        /// <summary>
        /// Shared by reference when assigned through Copy; may be null.
        /// </summary>
        public PeNames Names
        {
            get
            {
                return names;
            }

            set
            {
                names = value;
            }
        }

        /// <summary>
        /// Selected line-size entry held in a ResetableValue, with no status change or event.
        /// </summary>
        public LineSizeInfo SelectedLineSize
        {
            get
            {
                return curSelectedLineSize.Value;
            }
            set
            {
                curSelectedLineSize.Value = value;
            }
        }

        #region Validation
        /// <summary>
        /// Holds the three display names; after construction only Clear can change them, and it
        /// does so in place for every element sharing the object.
        /// </summary>
        public class PeNames      {
            private string categoryName;
            private string typeName;
            private string name;

            public string CategoryName
            {
                get
                {
                    return categoryName;
                }
            }

            public string TypeName
            {
                get
                {
                    return typeName; 
                }
            }

            public string Name
            {
                get
                {
                    return name;
                }
            }

            public PeNames(string categoryName, string typeName, string name)
            {
                this.categoryName = categoryName;
                this.typeName = typeName;
                this.name = name;
            }

            public void Clear()
            {
                this.categoryName = string.Empty;
                this.typeName = string.Empty;
                this.name = string.Empty;
            }
        }

        /// <summary>
        /// Each named flag is a distinct bit, so results from several checks combine with | and are
        /// tested with &amp; or HasFlag. The e_* names are aliases: e_TubeDim_Invalid and
        /// e_OrificeDim_Invalid share one bit, while e_Beta_Invalid and e_Beta_OutOfAnsiB932Range
        /// each cover two bits.
        /// </summary>
        [Flags]
        public enum ValidationResult      {
            Ok = 0,
            BetaLess0 = 1 << 0,
            BetaGreater1 = 1 << 1,
            WarnBetaTooSmall = 1 << 2,
            WarnBetaTooLarge = 1 << 3,
            WarnOrificeDimTooSmall = 1 << 4,
            TubeDimLess0 = 1 << 5,
            WarnTubeDimTooSmall = 1 << 6,
            WarnTubeDimTooLarge = 1 << 7,
            WarnTubeDimOutOfRange = 1 << 8,
            ErrorBetaTooSmall = 1 << 9,
            ErrorBetaTooLarge = 1 << 10,
            ErrorOrificeDimAboveTube = 1 << 11,
            ErrorTubeDimTooSmall = 1 << 12,
            ErrorTubeDimTooLarge = 1 << 13,
            ErrorTubeDimOutOfRange = 1 << 14,
            ErrorConstantKOutsideLimits = 1 << 15,
            ErrorCalibrationDataLimits = 1 << 16,

            /// <summary>
            /// Names of the element check on loading. e_TubeDim_Invalid is the lowest error flag of
            /// ValidateOrificeDim and ValidateTubeDim, so a result at or above it holds an error;
            /// their warnings lie below it.
            /// </summary>
            e_None = Ok,
            e_TubeDim_Invalid = ErrorOrificeDimAboveTube,
            e_OrificeDim_Invalid = ErrorOrificeDimAboveTube,
            e_Beta_Invalid = BetaLess0 | BetaGreater1,
            e_Beta_OutOfAnsiB932Range = ErrorBetaTooSmall | ErrorBetaTooLarge,
        }

        /// <summary>
        /// Returns Ok at once for Category 2 Type 22, Category 3 Types 1 and 2, Category 1 Types 1
        /// to 5, 9 and 12, and Category 6 Type 1; every other kind gets the range checks.
        /// </summary>
        public ValidationResult ValidateBeta()
        {
            ValidationResult betaResult = ValidationResult.Ok;

            // validation for these metertypes is useless
            if (curCategory.Value != 2 || curType.Value != 22) //405P
            {
                if (curCategory.Value != 3 || curType.Value != 1) //405C
                {
                    if (curCategory.Value != 3 || curType.Value != 2) //1595
                    {
                        if (curCategory.Value != 1 || curType.Value != 1) //Annubar Std K
                        {
                            if (curCategory.Value != 1 || curType.Value != 2) //Annubar Custom K
                            {
                                if (curCategory.Value != 1 || curType.Value != 3) //Annubar Calibrated
                                {
                                    if (curCategory.Value != 1 || curType.Value != 4) //Diamond II Plus Std K
                                    {
                                        if (curCategory.Value != 1 || curType.Value != 5) //Diamond II Plus Custom K
                                        {
                                            if (curCategory.Value != 6 || curType.Value != 1) //cone meter
                                            {
                                              if (Category != 1 || Type != 12)//405A / 3051SFC_A
                                              {
                                                if (Category != 1 || Type != 9) //585
                                                {
                                                    // Each reference to Beta recomputes it and can
                                                    // rewrite BetaCorrected.
                                                    if (Beta <= 0)
                                                    {
                                                        betaResult |= ValidationResult.BetaLess0;
                                                    }
                                                    else if (Beta > 1)
                                                    {
                                                        betaResult |= ValidationResult.BetaGreater1;
                                                    }

                                                    // Only one range flag can be set, error limits
                                                    // winning over warnings on the low side, and the
                                                    // minimum warning gets a 1e-16 tolerance. With
                                                    // BetaMinimumError 0.2 and BetaMinimumWarn 0.25, a
                                                    // beta of 0.22 gives WarnBetaTooSmall and 0.15 gives
                                                    // ErrorBetaTooSmall.
                                                    if (Beta < BetaMinimumError)
                                                    {
                                                        betaResult |= ValidationResult.ErrorBetaTooSmall;
                                                    }
                                                    else if (Beta < (BetaMinimumWarn - 1e-16))
                                                    {
                                                        betaResult |= ValidationResult.WarnBetaTooSmall;
                                                    }
                                                    else if (Beta > BetaMaximumError)
                                                    {
                                                        betaResult |= ValidationResult.ErrorBetaTooLarge;
                                                    }
                                                    else if (Beta > BetaMaximumWarn)
                                                    {
                                                        betaResult |= ValidationResult.WarnBetaTooLarge;
                                                    }
                                                }
                                              }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return betaResult;
        }

        /// <summary>
        /// The minimum check applies to every kind; the orifice-above-tube error is raised only for
        /// categories 6 and 7.
        /// </summary>
        public ValidationResult ValidateOrificeDim()
        {
            ValidationResult orificeResult = ValidationResult.Ok;

            // We do this check wheneaver it's meaningful
            if (SystemOrificeDiameter < PeDiameterMinimum)
            {
                orificeResult |= ValidationResult.WarnOrificeDimTooSmall;
            }

            if ((curCategory.Value == 6) ||      //cone meter
                (curCategory.Value == 7))        //other venturi tubes
            {
                if (SystemOrificeDiameter >= SystemTubeDiameter)
                {
                    orificeResult |= ValidationResult.ErrorOrificeDimAboveTube;
                }
            }

            return orificeResult;
        }

        /// <summary>
        /// Only Category 1 Type 12 with an Id other than 1 is checked, against fixed bounds of 0.3
        /// to 1.0; a null constant reads as 0 and fails.
        /// </summary>
        public ValidationResult ValidateKValue()
        {
            ValidationResult orificeResult = ValidationResult.Ok;

            if ((curCategory.Value == 1 && curType.Value == 12 && curId.Value != 1 )) //405A / 3051SFC_A
            {
                if (ConstantK < 0.3 || ConstantK > 1.0)
                {
                    orificeResult |= ValidationResult.ErrorConstantKOutsideLimits;
                }
            }

            return orificeResult;
        }

        /// <summary>
        /// Sets the Meter* limit properties as a side effect, so they describe the last validated
        /// kind. Diameters are rounded to 10 places before comparing, so binary noise in a
        /// converted value does not trip a table limit. Some kinds return early; others fall
        /// through to the generic checks at the end.
        /// </summary>
        public ValidationResult ValidateTubeDim()
        {
            ValidationResult tubeResult = ValidationResult.Ok;

            //Annubar
            if (curCategory.Value == 1) //Annubar
            {
                // A SensorSize with no case leaves MeterDiameterMinimumError at whatever it last
                // held. These types do not return, so the generic warning checks at the end also
                // run for them.
                if (curType.Value == 1 || curType.Value == 2) //485 Std K and 485 User defined K
                {
                    switch (SensorSize)
                    {
                        case 1:
                            MeterDiameterMinimumError = 1.521;
                            break;
                        case 2:
                            MeterDiameterMinimumError = 4.094;
                            break;
                        case 3:
                            MeterDiameterMinimumError = 8.131;
                            break;
                    }
                    // An infinite upper limit means no too-large error for these types.
                    MeterDiameterMaximumError = double.PositiveInfinity;
                    if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumError)
                    {
                        tubeResult |= ValidationResult.ErrorTubeDimTooSmall;
                    }
                }
            }

            if (curCategory.Value == 1)
            {
                // Both too-small and too-large also set ErrorTubeDimOutOfRange; these types then
                // continue to the generic checks.
                if (curType.Value == 4 || curType.Value == 5) //Diamond II Plus Std K and User defined K
                {
                    switch (SensorSize)
                    {
                        case 1:
                            MeterDiameterMinimumError = 0.38;
                            MeterDiameterMaximumError = 3.5;
                            break;
                        case 2:
                            MeterDiameterMinimumError = 1.4;
                            MeterDiameterMaximumError = 6;
                            break;
                        case 3:
                            MeterDiameterMinimumError = 3.1;
                            MeterDiameterMaximumError = 100;
                            break;
                        case 4:
                            MeterDiameterMinimumError = 6.7;
                            MeterDiameterMaximumError = 100;
                            break;
                        case 5:
                            MeterDiameterMinimumError = 8.4;
                            MeterDiameterMaximumError = 160;
                            break;
                    }

                    if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumError)
                    {
                        tubeResult |= ValidationResult.ErrorTubeDimTooSmall | ValidationResult.ErrorTubeDimOutOfRange;
                    }
                    if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximumError)
                    {
                        tubeResult |= ValidationResult.ErrorTubeDimTooLarge | ValidationResult.ErrorTubeDimOutOfRange;
                    }
                }
            }

            //Orifice with user defined pipe ID
            if (curCategory.Value == 2 && curType.Value == 22)  //405P            
            {

                // OrificeLineSize 1 to 10 selects the allowed band; any other value keeps the
                // limits from the previous call.
                switch (OrificeLineSize)
                {
                    case 1: 
                        MeterDiameterMinimumError = 0.456;                        
                        MeterDiameterMaximumError = 0.710;                        
                        break;
                    case 2: 
                        MeterDiameterMinimumError = 0.854;
                        MeterDiameterMaximumError = 1.139;
                        break;
                    case 3:
                        MeterDiameterMinimumError = 1.389;
                        MeterDiameterMaximumError = 1.724;
                        break;
                    case 4:
                        MeterDiameterMinimumError = 1.821;
                        MeterDiameterMaximumError = 2.215;
                        break;
                    case 5:
                        MeterDiameterMinimumError = 2.779;
                        MeterDiameterMaximumError = 3.321;
                        break;
                    case 6:
                        MeterDiameterMinimumError = 3.694;
                        MeterDiameterMaximumError = 4.321;
                        break;
                    case 7:
                        MeterDiameterMinimumError = 5.6;
                        MeterDiameterMaximumError = 6.453;
                        break;
                    case 8:
                        MeterDiameterMinimumError = 7.444;
                        MeterDiameterMaximumError = 8.428;
                        break;
                    case 9:
                        MeterDiameterMinimumError = 9.353;
                        MeterDiameterMaximumError = 10.554;
                        break;
                    case 10:
                        MeterDiameterMinimumError = 11.033;
                        MeterDiameterMaximumError = 12.528;
                        break;
                }
                                
                if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumError)
                {
                    tubeResult |= ValidationResult.ErrorTubeDimTooSmall | ValidationResult.ErrorTubeDimOutOfRange;
                }
                if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximumError)
                {
                    tubeResult |= ValidationResult.ErrorTubeDimTooLarge | ValidationResult.ErrorTubeDimOutOfRange;
                }

                return tubeResult;
            }

            //405C
            if (curCategory.Value == 3 && curType.Value == 1)            
            {
                // Line sizes 1 to 7; for example size 2 accepts 2.779 to 3.321 and reports both an
                // error and out-of-range outside that band.
                switch (OrificeLineSize)
                {
                    case 1:
                        MeterDiameterMinimumError = 1.821;
                        MeterDiameterMaximumError = 2.215;
                        break;
                    case 2:
                        MeterDiameterMinimumError = 2.779;
                        MeterDiameterMaximumError = 3.321;
                        break;
                    case 3:
                        MeterDiameterMinimumError = 3.694;
                        MeterDiameterMaximumError = 4.321;
                        break;
                    case 4:
                        MeterDiameterMinimumError = 5.6;
                        MeterDiameterMaximumError = 6.453;
                        break;
                    case 5:
                        MeterDiameterMinimumError = 7.444;
                        MeterDiameterMaximumError = 8.428;
                        break;
                    case 6:
                        MeterDiameterMinimumError = 9.353;
                        MeterDiameterMaximumError = 10.554;
                        break;
                    case 7:
                        MeterDiameterMinimumError = 11.033;
                        MeterDiameterMaximumError = 12.528;
                        break;
                }

                if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumError)
                {
                    tubeResult |= ValidationResult.ErrorTubeDimTooSmall | ValidationResult.ErrorTubeDimOutOfRange;
                }
                if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximumError)
                {
                    tubeResult |= ValidationResult.ErrorTubeDimTooLarge | ValidationResult.ErrorTubeDimOutOfRange;
                }

                return tubeResult;
            }

            //1595
            if (curCategory.Value == 3 && curType.Value == 2)
            {
                //  if user selected corner, flange tap, or D,D/2 we check minimum pipe diameter; there is
                //  no minimum pipe diameter for venturi tap, which must conform to standard
                if (curId.Value == 1 || curId.Value == 2 || curId.Value == 3) //corner flange dd2
                {
                    double[,] diameterUSEUTrev = 
                        {
                            { 1.517, 1.569, 1.620, 1.672, 1.724, 1.775, 1.827, 1.879, 1.930, 1.982, 2.034 },
                            { 2.194, 2.271, 2.348, 2.424, 2.501, 2.578, 2.654, 2.731, 2.808, 2.884, 2.961 },
                            { 2.861, 2.962, 3.063, 3.163, 3.264, 3.365, 3.465, 3.566, 3.666, 3.767, 3.868 },
                            { 4.340, 4.491, 4.643, 4.794, 4.946, 5.098, 5.249, 5.401, 5.553, 5.704, 5.856 },
                            { 5.654, 5.854, 6.053, 6.253, 6.452, 6.652, 6.851, 7.051, 7.250, 7.450, 7.649 },
                            { 7.052, 7.302, 7.553, 7.803, 8.054, 8.304, 8.555, 8.805, 9.056, 9.306, 9.557 },
                            { 8.403, 8.701, 9.000, 9.298, 9.597, 9.895, 10.194, 10.492, 10.791, 11.089, 11.388 },
                            { 9.302, 9.630, 9.958, 10.286, 10.614, 10.942, 11.270, 11.598, 11.927, 12.255, 12.583 },
                            { 10.595, 10.970, 11.345, 11.720, 12.095, 12.470, 12.845, 13.220, 13.595, 13.970, 14.345 },
                            { 11.883, 12.305, 12.727, 13.149, 13.571, 13.993, 14.415, 14.836, 15.258, 15.680, 16.102 },
                            { 13.211, 13.681, 14.152, 14.622, 15.093, 15.563, 16.033, 16.504, 16.974, 17.444, 17.915 },
                            { 15.939, 16.505, 17.071, 17.636, 18.202, 18.768, 19.333, 19.899, 20.465, 21.030, 21.596 }
                        };
                    
                     double[] tubeSizeMax1595 = 
                    {
                       2.215, 3.321, 4.321, 6.453, 8.428, 10.554, 12.528, 13.656, 15.656, 17.656, 19.688, 23.688
                    };

                    MeterDiameterMinimumError = diameterUSEUTrev[OrificeLineSize - 1 , NominalBetaSize - 1];
                    MeterDiameterMaximumError = tubeSizeMax1595[OrificeLineSize - 1];

                    
                    if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumError)
                    {
                        tubeResult |= ValidationResult.ErrorTubeDimTooSmall | ValidationResult.ErrorTubeDimOutOfRange;
                    }
                    if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximumError)
                    {
                        tubeResult |= ValidationResult.ErrorTubeDimTooLarge | ValidationResult.ErrorTubeDimOutOfRange;
                    }

                    return tubeResult;
                }
            }
            // ASME MFC-14M small bore
            if (curCategory.Value == 2 && curType.Value == 19)
            {
                // Below MeterDiameterMinimum gives only warnings. Above MeterDiameterMaximum, a
                // tube over 1.821 is an error and anything up to it a warning: with a maximum of
                // 1.5, a tube of 1.7 warns and 2.0 errors.
                if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimum)
                {
                    tubeResult |= ValidationResult.WarnTubeDimTooSmall | ValidationResult.WarnTubeDimOutOfRange;
                }
                else if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximum)
                {
                    MeterDiameterMaximumError = 1.821;
                    if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximumError)
                    {
                        tubeResult |= ValidationResult.ErrorTubeDimTooLarge;
                    }
                    else
                    {
                        tubeResult |= ValidationResult.WarnTubeDimTooLarge | ValidationResult.WarnTubeDimOutOfRange;
                    }
                }

                return tubeResult;
            }

            //405A
            if (Category == 1 && Type == 12)
            {
                //meter sizes the same as the 3051SFC in ISO
                switch (OrificeLineSize)
                {
                    // The same seven bands as Category 3 Type 1.
                    case 1:
                        MeterDiameterMinimumError = 1.821;
                        MeterDiameterMaximumError = 2.215;
                        break;
                    case 2:
                        MeterDiameterMinimumError = 2.779;
                        MeterDiameterMaximumError = 3.321;
                        break;
                    case 3:
                        MeterDiameterMinimumError = 3.694;
                        MeterDiameterMaximumError = 4.321;
                        break;
                    case 4:
                        MeterDiameterMinimumError = 5.6;
                        MeterDiameterMaximumError = 6.453;
                        break;
                    case 5:
                        MeterDiameterMinimumError = 7.444;
                        MeterDiameterMaximumError = 8.428;
                        break;
                    case 6:
                        MeterDiameterMinimumError = 9.353;
                        MeterDiameterMaximumError = 10.554;
                        break;
                    case 7:
                        MeterDiameterMinimumError = 11.033;
                        MeterDiameterMaximumError = 12.528;
                        break;

                }

                if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumError)
                {
                    tubeResult |= ValidationResult.ErrorTubeDimTooSmall | ValidationResult.ErrorTubeDimOutOfRange;
                }
                if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximumError)
                {
                    tubeResult |= ValidationResult.ErrorTubeDimTooLarge | ValidationResult.ErrorTubeDimOutOfRange;
                }

                return tubeResult;
            }

            // Three zones by SensorSize: below the error minimum is an error, below the warning
            // minimum or above the warning maximum is a warning. SensorSize 2 with tube 4.5 passes
            // 4.094 but is under 5, so it warns and sets the displayed band to 5 through 39.
            if (Category == 1 && Type == 9) //585
            {
                switch (SensorSize)
                {
                    case 1:
                        MeterDiameterMinimumError = 1.521;
                        MeterDiameterMinimumWarning = 3.1;
                        MeterDiameterMaximumWarning = 26;
                        break;
                    case 2:
                        MeterDiameterMinimumError = 4.094;
                        MeterDiameterMinimumWarning = 5;
                        MeterDiameterMaximumWarning = 39;
                        break;
                    case 3:
                        MeterDiameterMinimumError = 8.131;
                        MeterDiameterMinimumWarning = 8.5;
                        MeterDiameterMaximumWarning = 160;
                        break;
                }

                if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumError)
                {
                    // The error case updates only the displayed minimum and leaves
                    // MeterDiameterMaximum as it was.
                    MeterDiameterMinimum = MeterDiameterMinimumError;
                    tubeResult |= ValidationResult.ErrorTubeDimTooSmall;
                }

                else if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumWarning)
                {
                    MeterDiameterMinimum = MeterDiameterMinimumWarning;
                    MeterDiameterMaximum = MeterDiameterMaximumWarning;
                    tubeResult |= ValidationResult.WarnTubeDimTooSmall | ValidationResult.WarnTubeDimOutOfRange;
                }

                else if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximumWarning)
                {
                    MeterDiameterMinimum = MeterDiameterMinimumWarning;
                    MeterDiameterMaximum = MeterDiameterMaximumWarning;
                    tubeResult |= ValidationResult.WarnTubeDimTooLarge | ValidationResult.WarnTubeDimOutOfRange;
                }

                return tubeResult;
            }

            // Same three-zone scheme as type 9 with its own limits; SensorSize 1 with tube 1.8
            // passes 1.521 but warns below 2.0.
            if (Category == 1 && Type == 3) //485 Calibrated pipe limit warning
            {
                switch (SensorSize)
                {
                    case 1:
                        MeterDiameterMinimumError = 1.521;
                        MeterDiameterMinimumWarning = 2.0;
                        MeterDiameterMaximumWarning = 8.0;
                        break;
                    case 2:
                        MeterDiameterMinimumError = 4.094;
                        MeterDiameterMinimumWarning = 6.0;
                        MeterDiameterMaximumWarning = 96.0;
                        break;
                    case 3:
                        MeterDiameterMinimumError = 8.131;
                        MeterDiameterMinimumWarning = 12.0;
                        MeterDiameterMaximumWarning = 96.0;
                        break;
                }

                if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumError)
                {
                    MeterDiameterMinimum = MeterDiameterMinimumError;
                    tubeResult |= ValidationResult.ErrorTubeDimTooSmall;
                }

                else if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimumWarning)
                {
                    MeterDiameterMinimum = MeterDiameterMinimumWarning;
                    MeterDiameterMaximum = MeterDiameterMaximumWarning;
                    tubeResult |= ValidationResult.WarnTubeDimTooSmall | ValidationResult.WarnTubeDimOutOfRange;
                }

                else if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximumWarning)
                {
                    MeterDiameterMinimum = MeterDiameterMinimumWarning;
                    MeterDiameterMaximum = MeterDiameterMaximumWarning;
                    tubeResult |= ValidationResult.WarnTubeDimTooLarge | ValidationResult.WarnTubeDimOutOfRange;
                }
 
                return tubeResult;

            }
            // Fixes the band at 3.937 to 40 and does not return, so the generic checks below test
            // the same band again: a tube of 3 gets WarnTubeDimOutOfRange here and
            // WarnTubeDimTooSmall below.
            if(Category == 2 && Type == 20 && (Id >= 5 && Id <= 7))
            {
                MeterDiameterMinimum = 3.937;
                MeterDiameterMaximum = 40;
                if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimum ||
                    Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximum)
                {
                    tubeResult |= ValidationResult.WarnTubeDimOutOfRange;
                }
            }

            // Tube diameter must be at least 0.1
            if (SystemTubeDiameter < 0.1)
            {
                // Any kind that reaches this point with a tube under 0.1, zero and negatives
                // included, stops here with only the error flag added.
                tubeResult |= ValidationResult.ErrorTubeDimTooSmall;
                return tubeResult;
            }

            // Warning on low diameter
            if (Math.Round(SystemTubeDiameter, 10) < MeterDiameterMinimum)
            {
                tubeResult |= ValidationResult.WarnTubeDimTooSmall;
                // The out-of-range flag is skipped when MeterDiameterMaximum is Double.MaxValue or
                // positive infinity, because the subtraction then is not above Double.Epsilon.
                if (Double.MaxValue - MeterDiameterMaximum > Double.Epsilon)
                {
                    tubeResult |= ValidationResult.WarnTubeDimOutOfRange;
                }
            }

            // Warning on high diameter
            if (Math.Round(SystemTubeDiameter, 10) > MeterDiameterMaximum)
            {
                // Both flags are set together, with no open-ended exception on the high side.
                tubeResult |= ValidationResult.WarnTubeDimTooLarge | ValidationResult.WarnTubeDimOutOfRange;
            }

            return tubeResult;
        }

        /// <summary>
        /// Not called by Validate; callers run it separately. CalibrationData must not be null.
        /// </summary>
        public ValidationResult ValidateCalibrationData()
        {
            ValidationResult calibrationResult = ValidationResult.Ok;

            // Default flow-coefficient bounds are 0.1 to 1.2; Category 4 Type 7 raises the minimum
            // to 0.6, and Category 2 Type 20 Id 2 uses 0.3 to 1.0.
            double minFlowCoeff = 0.1;
            double maxFlowCoeff = 1.2;

            if (Category == 4 && Type == 7)
            {
                minFlowCoeff = 0.6;
            }

            if (Category == 2 && Type == 20 && Id == 2)
            {
                minFlowCoeff = 0.3;
                maxFlowCoeff = 1.0;
            }

            foreach (CalibrationData.CalibrationPoint  point in this.CalibrationData.Data)
            {
                // A point with only one of its two values filled is an error.
                if (point.NullableFlowCoefficient == null && point.NullablePipeReynoldsNumber != null ||
                    point.NullableFlowCoefficient != null && point.NullablePipeReynoldsNumber == null)
                {
                    calibrationResult |= ValidationResult.ErrorCalibrationDataLimits;
                }
                // && binds tighter than ||, so this reads (both present and coefficient below the
                // minimum) or coefficient above the maximum; a null coefficient compares false in
                // the second part. For example a point with 1.3 and Reynolds 50000 is flagged.
                if (point.NullableFlowCoefficient != null && point.NullablePipeReynoldsNumber != null &&
                    point.NullableFlowCoefficient < minFlowCoeff ||               
                    point.NullableFlowCoefficient > maxFlowCoeff)
                {
                    calibrationResult |= ValidationResult.ErrorCalibrationDataLimits;
                }
                // Same grouping for the Reynolds number: below 10 with both values present, or
                // above 1e9; a point with 0.5 and Reynolds 5 is flagged.
                if (point.NullableFlowCoefficient != null && point.NullablePipeReynoldsNumber != null &&
                    point.NullablePipeReynoldsNumber < 10 ||               
                    point.NullablePipeReynoldsNumber > 1e9)
                {
                    calibrationResult |= ValidationResult.ErrorCalibrationDataLimits;
                }
            }
            return calibrationResult;
        }

        /// <summary>
        /// ORs all checks. With a tube of 0, for a kind that reaches the generic tube checks, Beta
        /// reads 0, giving BetaLess0, plus TubeDimLess0 and ErrorTubeDimTooSmall; ErrorBetaTooSmall
        /// is added too when BetaMinimumError is above 0.
        /// </summary>
        public ValidationResult Validate()
        {
            ValidationResult result = ValidationResult.Ok;

            result |= ValidateBeta();
            result |= ValidateOrificeDim();
            if (SystemTubeDiameter <= 0)
            {
                result |= ValidationResult.TubeDimLess0;
            }
            result |= ValidateTubeDim();
            result |= ValidateKValue();


            return result;
        }

        /// <summary>
        /// A null or non-PrimaryElement argument fails the type test and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is PrimaryElement && Equals(obj as PrimaryElement);
        }

        /// <summary>
        /// Compares only the three identifying numbers, so elements differing in every other value
        /// are equal.
        /// </summary>
        public bool Equals(PrimaryElement other)
        {
            return (Id == other.Id && Category == other.Category && Type == other.Type);
        }

        /// <summary>
        /// Id, Category shifted 3 bits and Type shifted 7 bits are ORed, so bits can overlap: Id 2,
        /// Category 3, Type 1 gives 2 | 24 | 128 = 154, and any element with Id -1 hashes to -1.
        /// Equal elements always get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return (Id | (Category << 3) | (Type << (4 + 3)));
        }

        #endregion
        #endregion
    }
}
