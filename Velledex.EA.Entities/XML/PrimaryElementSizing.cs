using System.Xml.Serialization;

namespace Velledex.EA.Entities.XML {

	/// <summary>
	/// Primary element sizing of the XML import file: dimension, material (repository id) and
	/// reference temperature.
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class PESizing {

		[XmlAttributeAttribute()]
		public float Dimension { get; set; }

		[XmlAttributeAttribute()]
		public float Size { get; set; }

		[XmlAttributeAttribute()]
		public string PEMaterial { get; set; }

		[XmlAttributeAttribute()]
		public float ReferenceTemperature { get; set; }
	}

	/// <summary>
	/// Pipe sizing of the XML import file.
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class PipeSizing {

		[XmlAttributeAttribute()]
		public float PipeDiameter { get; set; }

		[XmlAttributeAttribute()]
		public string PipeMaterial { get; set; }

		[XmlAttributeAttribute()]
		public float ReferenceTemperature { get; set; }
	}

	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class JT {

		[XmlAttributeAttribute()]
		public bool UseJTFlag { get; set; }
	}

	/// <summary>
	/// Calibration data of the XML import file: constant K or flow coefficient, calibration
	/// factor, discharge coefficient or the Reynolds number / coefficient pairs.
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class CalibrationDataUnion {

		[XmlAttributeAttribute()]
		public float DischargeCoefficient { get; set; }

		[XmlAttributeAttribute()]
		public float CalibrationFactor { get; set; }

		[XmlAttributeAttribute()]
		public float Constant { get; set; }

		[XmlIgnoreAttribute()]
		public bool ConstantSpecified { get; set; }

		[XmlAttributeAttribute()]
		public bool UseUserDefinedKValue { get; set; }

		[XmlElementAttribute("ReynoldsList")]
		public ReynoldsList[] ReynoldsList { get; set; }
	}

	/// <summary>
	/// One calibration point: pipe Reynolds number and flow coefficient.
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class ReynoldsList {

		[XmlAttributeAttribute()]
		public float RD { get; set; }

		[XmlAttributeAttribute()]
		public float Value { get; set; }
	}

	/// <summary>
	/// Sizes of the proprietary elements as the device codes them (line size, schedule, beta,
	/// sensor size).
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class ProprietarySizingInfo {

		[XmlAttributeAttribute()]
		public string NominalLineSize { get; set; }

		[XmlAttributeAttribute()]
		public string MeterSchedule { get; set; }

		[XmlAttributeAttribute()]
		public string NominalBeta { get; set; }

		[XmlAttributeAttribute()]
		public string PESize { get; set; }
	}
}
