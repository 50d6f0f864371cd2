using System.Xml.Serialization;

namespace Velledex.EA.Entities.XML {

	/// <summary>
	/// Fluid of the XML import file: its repository id and phase, reference conditions and, for
	/// the fluids defined by the user, their data.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public class FluidSpec {

		[XmlAttributeAttribute()]
		public string FluidID { get; set; }

		[XmlAttributeAttribute()]
		public string Phase { get; set; }

		[XmlAttributeAttribute()]
		public string Name { get; set; }

		[XmlAttributeAttribute()]
		public float ReferencePressure { get; set; }

		[XmlAttributeAttribute()]
		public float ReferenceTemperature { get; set; }

		[XmlAttributeAttribute()]
		public float AtmosphericPressure { get; set; }

		[XmlAttributeAttribute()]
		public float ReferenceDensity { get; set; }

		[XmlIgnoreAttribute()]
		public bool ReferenceDensitySpecified { get; set; }

		/// <summary>
		/// Composition of an AGA8 detail / ISO molar composition natural gas.
		/// </summary>
		[XmlArrayItemAttribute("ListElement", IsNullable=false)]
		public ListElement[] AGADCM { get; set; }

		public AGAGCM AGAGCM1 { get; set; }

		public AGAGCM AGAGCM2 { get; set; }

		public CustomGas CustomGas { get; set; }

		public CustomLiquidT CustomLiquidT { get; set; }
	}

	/// <summary>
	/// Gross characterization data of a natural gas (AGA8 gross methods 1 and 2).
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class AGAGCM {

		[XmlAttributeAttribute()]
		public float HeatingValue { get; set; }

		[XmlAttributeAttribute()]
		public float RelativeDensity { get; set; }

		[XmlElementAttribute("ListElement")]
		public ListElement[] ListElement { get; set; }
	}

	/// <summary>
	/// A component of a gas mixture by its repository fluid id.
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class ListElement {

		[XmlAttributeAttribute()]
		public string FluidID { get; set; }

		[XmlAttributeAttribute()]
		public float MolePercent { get; set; }
	}

	/// <summary>
	/// A gas defined by the user: density (1) or compressibility (2) data over pressure and
	/// temperature, with viscosity points.
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class CustomGas {

		[XmlAttributeAttribute()]
		public int DensityOrCompressibility { get; set; }

		[XmlAttributeAttribute()]
		public float MolecularWeight { get; set; }

		[XmlAttributeAttribute()]
		public float ReferenceDensityCompressibility { get; set; }

		[XmlAttributeAttribute()]
		public float IsentropicExponent { get; set; }

		[XmlElementAttribute("DensityList")]
		public DensityList[] DensityList { get; set; }

		[XmlElementAttribute("ViscosityList")]
		public ViscosityList[] ViscosityList { get; set; }
	}

	/// <summary>
	/// A liquid defined by the user: density and viscosity over temperature.
	/// </summary>
	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class CustomLiquidT {

		[XmlAttributeAttribute()]
		public float ReferenceDensity { get; set; }

		[XmlElementAttribute("DensityList")]
		public DensityList[] DensityList { get; set; }

		[XmlElementAttribute("ViscosityList")]
		public ViscosityList[] ViscosityList { get; set; }
	}

	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class DensityList {

		[XmlAttributeAttribute()]
		public float Pressure { get; set; }

		[XmlAttributeAttribute()]
		public float Temperature { get; set; }

		/// <summary>
		/// Density or compressibility, as the custom gas's DensityOrCompressibility says.
		/// </summary>
		[XmlAttributeAttribute()]
		public float DensityCompressibility { get; set; }
	}

	[System.SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true)]
	public class ViscosityList {

		[XmlAttributeAttribute()]
		public float Temperature { get; set; }

		[XmlAttributeAttribute()]
		public float Viscosity { get; set; }
	}
}
