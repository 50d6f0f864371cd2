/*
 * Describes the primary element section for XmlSerializer. Category, type and id attributes sit on
 * the element itself, with child elements for pipe sizing, element sizing, a flag holder,
 * proprietary and wear data, and calibration data. Many fields are written under names that differ
 * from the field name, so the XML name to match is the one given in each attribute.
 */
using System;
using System.Xml.Serialization;

namespace Velledex.Common.Convert
{
	[Serializable]
	[XmlRoot("PrimaryElement", Namespace = "", IsNullable = false)]
	public   class PrimaryElementXML
	{
        /// <summary>
        /// These are written as PECategoryID, PETypeID and PEID. None of the three ints has a flag,
        /// so all three are always present.
        /// </summary>
        [XmlAttribute("PECategoryID")]
		public int CategoryId;

		[XmlAttribute("PETypeID")]
		public int TypeId;

		[XmlAttribute("PEID")]
		public int Id;

		[XmlAttribute("Name")]
		public string TypeName;

		public PipeSizing PipeSizing;

		[XmlElement("PESizing")]
		public PEOrificeSizing PEOrificeSizing;

		public JT JT;

		public ProprietarySizingInfo ProprietarySizingInfo;

		public GOSTWearInfo GOSTWearInfo;

		public CalibrationDataUnion CalibrationDataUnion;
	}

	[Serializable]
	public class ReynoldsList
	{
		[XmlAttribute]
		public float RD;

		[XmlAttribute]
		public float Value;
	}

	[Serializable]
	public class PEOrificeSizing
	{
		/// <summary>
		/// OrificeDiameter is written as Dimension and OrificeMaterial as PEMaterial. PEMaterialID
		/// and ReferenceTemperature have no flag and are always written.
		/// </summary>
		[XmlAttribute("Dimension")]
		public double OrificeDiameter;
        [XmlIgnore]
		public bool OrificeDiameterSpecified;

		[XmlAttribute("Size")]
		public float Size;
        [XmlIgnore]
		public bool SizeSpecified;

		[XmlAttribute("PEMaterial")]
		public string OrificeMaterial;

		[XmlAttribute("PEMaterialID")]
		public int OrificeMaterialId;

		[XmlAttribute]
		public float ReferenceTemperature;
	}

	[Serializable]
	public class PipeSizing
	{
		[XmlAttribute]
		public double Diameter;

		[XmlAttribute]
		public int PipeMaterialId;

		[XmlAttribute]
		public string PipeMaterial;

		/// <summary>
		/// This field is written as ReferenceTemperature, the same attribute name PEOrificeSizing
		/// uses for its own float field.
		/// </summary>
		[XmlAttribute("ReferenceTemperature")]
		public double PipeTemperature;
	}

	[Serializable]
	public class JT
	{
		/// <summary>
		/// UseJTFlag is a plain int attribute that is always written, and nothing here limits it to
		/// 0 or 1.
		/// </summary>
		[XmlAttribute]
		public int UseJTFlag;
	}

	[Serializable]
	public class ProprietarySizingInfo
	{
		[XmlAttribute("NominalLineSize")]
		public int NominalLineSize;

		[XmlIgnore]
		public bool NominalLineSizeSpecified;

		[XmlAttribute("MeterSchedule")]
		public int MeterSchedule;

		[XmlIgnore]
		public bool MeterScheduleSpecified;

		/// <summary>
		/// PESize and NominalBeta are the XML names of SensorSize and NominalBetaSize.
		/// </summary>
		[XmlAttribute("PESize")]
		public int SensorSize;

		[XmlIgnore]
		public bool SensorSizeSpecified;

		[XmlAttribute("NominalBeta")]
		public int NominalBetaSize;

		[XmlIgnore]
		public bool NominalBetaSizeSpecified;

		[XmlAttribute("FlowCoefficient")]
		public float FlowCoefficient;

		[XmlIgnore]
		public bool FlowCoefficientSpecified;

		[XmlAttribute("PipeRoughness")]
		public double PipeRoughness;

		[XmlIgnore]
		public bool PipeRoughnessSpecified;

		[XmlAttribute("InitialRadius")]
		public double InitialRadius;

		[XmlIgnore]
		public bool InitialRadiusSpecified;

		[XmlAttribute("IntercontrolInterval")]
		public double IntercontrolInterval;

		[XmlIgnore]
		public bool IntercontrolIntervalSpecified;
	}

	[Serializable]
	public class GOSTWearInfo
	{
		[XmlAttribute("PipeRoughness")]
		public double PipeRoughness;

		[XmlIgnore]
		public bool PipeRoughnessSpecified;

		[XmlAttribute("InitialRadius")]
		public double InitialRadius;

		[XmlIgnore]
		public bool InitialRadiusSpecified;

		/// <summary>
		/// This class spells the attribute InterControlInterval, while ProprietarySizingInfo spells
		/// it IntercontrolInterval. XML names are case-sensitive, so each class reads only its own
		/// spelling.
		/// </summary>
		[XmlAttribute("InterControlInterval")]
		public double IntercontrolInterval;

		[XmlIgnore]
		public bool IntercontrolIntervalSpecified;
	}

	/// <summary>
	/// Holds five optional float or int attributes plus the Reynolds table. The flags alone decide
	/// which attributes appear, and nothing here chooses between them.
	/// </summary>
	[Serializable]
	public class CalibrationDataUnion
	{
		[XmlAttribute]
		public float DischargeCoefficient;
        [XmlIgnore]
		public bool DischargeCoefficientSpecified;

		[XmlAttribute]
		public float CalibrationFactor;
        [XmlIgnore]
		public bool CalibrationFactorSpecified;

		[XmlAttribute("Constant")]
		public float Constant;
        [XmlIgnore]
		public bool ConstantSpecified;

		[XmlAttribute("ConstantType")]
		public int ConstantType;
        [XmlIgnore]
		public bool ConstantTypeSpecified;

		[XmlAttribute("UseUserDefinedKValue")]
		public int UseUserDefinedKValue;
        [XmlIgnore]
		public bool UseUserDefinedKValueSpecified;

		/// <summary>
		/// Written as repeated ReynoldsList elements with no wrapper, each carrying RD and Value
		/// floats. The element name is fixed here, so it does not follow the lower-case field name.
		/// </summary>
		[XmlElement("ReynoldsList")]
		public ReynoldsList[] reynoldsList;
	}
}
