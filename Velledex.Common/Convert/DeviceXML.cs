/*
 * Maps the device section of the configuration onto classes for the standard XmlSerializer.
 * DeviceXML holds a Device element and a Variables element, and each of these fans out into small
 * classes whose scalar fields become XML attributes. Every attribute field here has a bool partner
 * whose name ends in Specified and which is marked XmlIgnore. The serializer writes the attribute
 * only when that partner is true, and it sets the partner true when it reads the attribute. Code
 * that fills these objects must set the value and the flag together. Code that reads them must
 * check the flag, because an absent attribute leaves the field at its default.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Velledex.Common.Convert
{
	/// <summary>
	/// Both members are written as child elements named Device and Variables rather than after
	/// their field names. IsNullable false makes a null member disappear from the output instead of
	/// being written as a nil element.
	/// </summary>
	public class DeviceXML
	{
		[XmlElement("Device", IsNullable = false)]
		public DeviceSetting DeviceSetting;

		[XmlElement("Variables", IsNullable = false)]
	    public Variables Variables;
	}

	/// <summary>
	/// The six members carry no XML attributes of their own, so each becomes a child element named
	/// exactly after its field, such as LCD or CommSetup. Renaming a field therefore renames the
	/// element, and files written before the rename are no longer read into that field.
	/// </summary>
	public class DeviceSetting
	{
		public Identification Identification;

		public Alarm Alarm;

		public VariableMapping VariableMapping;

		public LCD LCD;

		public CommSetup CommSetup;

		public Materials Materials;
	}

	/// <summary>
	/// Every value here is an attribute of the Identification element. Text fields, Date included,
	/// are written and read as plain strings, so the serializer does no date parsing and any format
	/// rule belongs to the calling code.
	/// </summary>
	public class Identification
	{
		[XmlAttribute]
		public string Tag;

		/// <summary>
		/// As an example of the flag rule, setting Tag to "X1" while TagSpecified stays false
		/// writes no Tag attribute. Reading that output back gives Tag null and TagSpecified false.
		/// </summary>
		[XmlIgnore]
		public bool TagSpecified;

		[XmlAttribute]
		public string LongTag;
		[XmlIgnore]
		public bool LongTagSpecified;

		/// <summary>
		/// Unlike the text fields around it, this value is parsed as an int on read. A non-numeric
		/// or out-of-range attribute makes deserialization throw instead of leaving the default.
		/// </summary>
		[XmlAttribute]
		public int TransmitterSerialNumber;
		[XmlIgnore]
		public bool TransmitterSerialNumberSpecified;

		[XmlAttribute]
		public string ModelNumber1;
		[XmlIgnore]
		public bool ModelNumber1Specified;

		[XmlAttribute]
		public string ModelNumber2;
		[XmlIgnore]
		public bool ModelNumber2Specified;

		[XmlAttribute]
		public string ModelNumber3;
		[XmlIgnore]
		public bool ModelNumber3Specified;

		[XmlAttribute]
		public string ModelNumber4;
		[XmlIgnore]
		public bool ModelNumber4Specified;

		[XmlAttribute]
		public string Description;
		[XmlIgnore]
		public bool DescriptionSpecified;

		[XmlAttribute]
		public string Date;
		[XmlIgnore]
		public bool DateSpecified;

		[XmlAttribute]
		public string Message;
		[XmlIgnore]
		public bool MessageSpecified;
	}

	/// <summary>
	/// The serializer formats and parses doubles culture-invariantly, so a file must use a dot as
	/// the decimal separator whatever the machine's locale.
	/// </summary>
	public class Alarm
	{
		[XmlAttribute]
		public double HighAlarm;
		[XmlIgnore]
		public bool HighAlarmSpecified;

		[XmlAttribute]
		public double LowAlarm;
		[XmlIgnore]
		public bool LowAlarmSpecified;

		[XmlAttribute]
		public double HighSaturation;
		[XmlIgnore]
		public bool HighSaturationSpecified;

		[XmlAttribute]
		public double LowSaturation;
		[XmlIgnore]
		public bool LowSaturationSpecified;
	}

	/// <summary>
	/// All four ints read back as 0 when their attribute is absent, so only the flag tells an
	/// absent mapping from a mapping of 0.
	/// </summary>
	public class VariableMapping
	{
		[XmlAttribute]
		public int PrimaryVariable;
		[XmlIgnore]
		public bool PrimaryVariableSpecified;

		[XmlAttribute]
		public int SecondVariable;
		[XmlIgnore]
		public bool SecondVariableSpecified;

		[XmlAttribute]
		public int ThirdVariable;
		[XmlIgnore]
		public bool ThirdVariableSpecified;

		[XmlAttribute]
		public int FourthVariable;
		[XmlIgnore]
		public bool FourthVariableSpecified;
	}

	/// <summary>
	/// Each of the nine attributes is optional through its own flag. Nothing here relates them, so
	/// any number of them may be present at once.
	/// </summary>
	public class LCD
	{
		[XmlAttribute]
		public int DiffPress;
		[XmlIgnore]
		public bool DiffPressSpecified;

		[XmlAttribute]
		public int AbsolutePress;
		[XmlIgnore]
		public bool AbsolutePressSpecified;

		[XmlAttribute]
		public int GagePress;
		[XmlIgnore]
		public bool GagePressSpecified;

		[XmlAttribute]
		public int ProcessTemp;
		[XmlIgnore]
		public bool ProcessTempSpecified;

		[XmlAttribute]
		public int ModuleTemp;
		[XmlIgnore]
		public bool ModuleTempSpecified;

		[XmlAttribute]
		public int FlowRate;
		[XmlIgnore]
		public bool FlowRateSpecified;

		[XmlAttribute]
		public int EnergyRate;
		[XmlIgnore]
		public bool EnergyRateSpecified;

		[XmlAttribute]
		public int Totalizer;
		[XmlIgnore]
		public bool TotalizerSpecified;

		[XmlAttribute]
		public int Output;
		[XmlIgnore]
		public bool OutputSpecified;
	}

	/// <summary>
	/// The four slots are separate attributes, BurstSlot0 through BurstSlot3, not a list. Adding a
	/// slot therefore means adding a field and its flag.
	/// </summary>
	public class CommSetup
	{
		[XmlAttribute]
		public int BurstEnable;
		[XmlIgnore]
		public bool BurstEnableSpecified;

		[XmlAttribute]
		public int BurstOption;
		[XmlIgnore]
		public bool BurstOptionSpecified;

		[XmlAttribute]
        public int PollingAddress;
		[XmlIgnore]
		public bool PollingAddressSpecified;

		[XmlAttribute]
		public int LoopCurrentMode;
		[XmlIgnore]
		public bool LoopCurrentModeSpecified;

		[XmlAttribute]
		public int BurstSlot0;
		[XmlIgnore]
		public bool BurstSlot0Specified;

		[XmlAttribute]
		public int BurstSlot1;
		[XmlIgnore]
		public bool BurstSlot1Specified;

		[XmlAttribute]
		public int BurstSlot2;
		[XmlIgnore]
		public bool BurstSlot2Specified;

		[XmlAttribute]
		public int BurstSlot3;
		[XmlIgnore]
		public bool BurstSlot3Specified;
	}

	/// <summary>
	/// All eight codes are optional text attributes written as given. Nothing here checks them
	/// against any list of codes.
	/// </summary>
	public class Materials
	{
		[XmlAttribute]
		public string FlangeTypeCode;
		[XmlIgnore]
		public bool FlangeTypeCodeSpecified;

		[XmlAttribute]
		public string FlangeMaterialCode;
		[XmlIgnore]
		public bool FlangeMaterialCodeSpecified;

		[XmlAttribute]
		public string ORingMaterialCode;
		[XmlIgnore]
		public bool ORingMaterialCodeSpecified;

		[XmlAttribute]
		public string DrainVentMaterialCode;
		[XmlIgnore]
		public bool DrainVentMaterialCodeSpecified;

		[XmlAttribute]
		public string RemSealNumberCode;
		[XmlIgnore]
		public bool RemSealNumberCodeSpecified;

		[XmlAttribute]
		public string RemSealTypeCode;
		[XmlIgnore]
		public bool RemSealTypeCodeSpecified;

		[XmlAttribute]
		public string RemSealIsoMatCode;
		[XmlIgnore]
		public bool RemSealIsoMatCodeSpecified;

		[XmlAttribute]
		public string RemSealFillFluidCode;
		[XmlIgnore]
		public bool RemSealFillFluidCodeSpecified;
	}

	/// <summary>
	/// Each of the nine members becomes a child element named after its field. A null member is
	/// skipped on write, and it stays null on read when its element is absent.
	/// </summary>
	public class Variables
	{
        public Flow Flow;

        public Energy Energy;

        public Totalizer Totalizer;

        public DifferentialPressure DifferentialPressure;

        public StaticPressure StaticPressure;

        public ProcessTemperature ProcessTemperature;

        public ModuleTemperature ModuleTemperature;

        public AnalogOutput AnalogOutput;

        public Calibrations Calibrations;
	    
	}

    /// <summary>
    /// Mixes int codes, double damping and factor values, and a text label, each optional through
    /// its flag.
    /// </summary>
    public class Flow
    {
        [XmlAttribute]
        public int FlowRateSelection;
        [XmlIgnore]
        public bool FlowRateSelectionSpecified;

        [XmlAttribute]
        public int FlowRateUnitCode;
        [XmlIgnore]
        public bool FlowRateUnitCodeSpecified;

        [XmlAttribute]
        public double FlowRateDamping;
        [XmlIgnore]
        public bool FlowRateDampingSpecified;

        [XmlAttribute]
        public int FlowRateCustomUnitCode;
        [XmlIgnore]
        public bool FlowRateCustomUnitCodeSpecified;

        [XmlAttribute]
        public string FlowRateCustomUnitLabel;
        [XmlIgnore]
        public bool FlowRateCustomUnitLabelSpecified;

        [XmlAttribute]
        public double FlowRateCustomFactor;
        [XmlIgnore]
        public bool FlowRateCustomFactorSpecified;

        [XmlAttribute]
        public double FlowCutoffMinimumDP;
        [XmlIgnore]
        public bool FlowCutoffMinimumDPSpecified;
    }

    /// <summary>
    /// Has the same shape as Flow without the selection and cutoff fields: a unit code, damping, a
    /// custom unit code, a label and a factor.
    /// </summary>
    public class Energy
    {
        [XmlAttribute]
        public int EnergyRateUnitCode;
        [XmlIgnore]
        public bool EnergyRateUnitCodeSpecified;

        [XmlAttribute]
        public double EnergyRateDamping;
        [XmlIgnore]
        public bool EnergyRateDampingSpecified;

        [XmlAttribute]
        public int EnergyRateCustomUnitCode;
        [XmlIgnore]
        public bool EnergyRateCustomUnitCodeSpecified;

        [XmlAttribute]
        public string EnergyRateCustomUnitLabel;
        [XmlIgnore]
        public bool EnergyRateCustomUnitLabelSpecified;

        [XmlAttribute]
        public double EnergyRateCustomFactor;
        [XmlIgnore]
        public bool EnergyRateCustomFactorSpecified;
    }

    /// <summary>
    /// This class shares its name with the int attribute LCD.Totalizer. The two are unrelated
    /// members and are written at different places in the tree.
    /// </summary>
    public class Totalizer
    {
        [XmlAttribute]
        public int TotalizerUnitCode;
        [XmlIgnore]
        public bool TotalizerUnitCodeSpecified;

        [XmlAttribute]
        public int TotalizerParameter;
        [XmlIgnore]
        public bool TotalizerParameterSpecified;

        [XmlAttribute]
        public int TotalizerCustomUnitCode;
        [XmlIgnore]
        public bool TotalizerCustomUnitCodeSpecified;

        [XmlAttribute]
        public string TotalizerCustomUnitLabel;
        [XmlIgnore]
        public bool TotalizerCustomUnitLabelSpecified;

        [XmlAttribute]
        public int TotalizerMode;
        [XmlIgnore]
        public bool TotalizerModeSpecified;

        [XmlAttribute]
        public double TotalizerMaximum;
        [XmlIgnore]
        public bool TotalizerMaximumSpecified;

        [XmlAttribute]
        public double TotalizerCustomFactor;
        [XmlIgnore]
        public bool TotalizerCustomFactorSpecified;
    }

    public class DifferentialPressure
    {
        [XmlAttribute]
        public int DiffPressUnitCode;
        [XmlIgnore]
        public bool DiffPressUnitCodeSpecified;

        [XmlAttribute]
        public double DiffPressDamping;
        [XmlIgnore]
        public bool DiffPressDampingSpecified;
    }

    /// <summary>
    /// Absolute and gage pressure each have their own unit code attribute, while only one damping
    /// attribute and one atmospheric value attribute exist here.
    /// </summary>
    public class StaticPressure
    {
        [XmlAttribute]
        public int StaticPressAbsoluteUnitCode;
        [XmlIgnore]
        public bool StaticPressAbsoluteUnitCodeSpecified;

        [XmlAttribute]
        public double StaticPressDamping;
        [XmlIgnore]
        public bool StaticPressDampingSpecified;

        [XmlAttribute]
        public int StaticPressGageUnitCode;
        [XmlIgnore]
        public bool StaticPressGageUnitCodeSpecified;

        [XmlAttribute]
        public double StaticPressAtmosphericValue;
        [XmlIgnore]
        public bool StaticPressAtmosphericValueSpecified;
    }

    /// <summary>
    /// Holds eleven optional attributes. USL, LSL, R, A, B and C are independent doubles, and
    /// nothing here checks that USL exceeds LSL or computes anything from them.
    /// </summary>
    public class ProcessTemperature
    {
        [XmlAttribute]
        public int ProcessTempUnitCode;
        [XmlIgnore]
        public bool ProcessTempUnitCodeSpecified;

        [XmlAttribute]
        public int ProcessTempMode;
        [XmlIgnore]
        public bool ProcessTempModeSpecified;

        [XmlAttribute]
        public int ProcessTempBackupFixedUnitCode;
        [XmlIgnore]
        public bool ProcessTempBackupFixedUnitCodeSpecified;

        [XmlAttribute]
        public double ProcessTempBackupFixedValue;
        [XmlIgnore]
        public bool ProcessTempBackupFixedValueSpecified;

        [XmlAttribute]
        public double ProcessTempDamping;
        [XmlIgnore]
        public bool ProcessTempDampingSpecified;

		[XmlAttribute]
		public double ProcessTempUSL;
		[XmlIgnore]
		public bool ProcessTempUSLSpecified;

		[XmlAttribute]
		public double ProcessTempLSL;
		[XmlIgnore]
		public bool ProcessTempLSLSpecified;

		[XmlAttribute]
		public double ProcessTempR;
		[XmlIgnore]
		public bool ProcessTempRSpecified;

		[XmlAttribute]
		public double ProcessTempA;
		[XmlIgnore]
		public bool ProcessTempASpecified;

		[XmlAttribute]
		public double ProcessTempB;
		[XmlIgnore]
		public bool ProcessTempBSpecified;

		[XmlAttribute]
		public double ProcessTempC;
		[XmlIgnore]
		public bool ProcessTempCSpecified;
    }

    public class ModuleTemperature
    {
        [XmlAttribute]
        public int ModuleTempUnitCode;
        [XmlIgnore]
        public bool ModuleTempUnitCodeSpecified;
    }

    /// <summary>
    /// Both ends of the range are optional and their order is not checked. If only one flag is set,
    /// the other end reads back as 0.
    /// </summary>
    public class AnalogOutput
    {
        [XmlAttribute]
        public double AnalogOutputLowerRange;
        [XmlIgnore]
        public bool AnalogOutputLowerRangeSpecified;

        [XmlAttribute]
        public double AnalogOutputUpperRange;
        [XmlIgnore]
        public bool AnalogOutputUpperRangeSpecified;
    }

    public class Calibrations
    {
        [XmlAttribute]
        public int DiffPressCalibrationType;
        [XmlIgnore]
        public bool DiffPressCalibrationTypeSpecified;

        [XmlAttribute]
        public int StaticPressCalibrationType;
        [XmlIgnore]
        public bool StaticPressCalibrationTypeSpecified;
    }
}
