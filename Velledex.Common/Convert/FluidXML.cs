/*
 * Describes the fluid section for XmlSerializer. FluidXML holds optional child elements for the
 * operating range, ideal gas, the two AGA variants, custom gas and custom liquid data, plus
 * attributes naming the fluid. XmlRoot names the element Fluid only when FluidXML is serialized on
 * its own. Inside Dev3051SMV, the name comes from that class's XmlElement, which is also Fluid.
 * Some attributes have Specified flags and some do not, and the ones without a flag are always
 * written, as 0 when unset.
 */
using System;
using System.Xml.Serialization;

namespace Velledex.Common.Convert
{
	[Serializable]
	[XmlRoot("Fluid", Namespace = "", IsNullable = false)]
	public class FluidXML
	{
		public OperatingRange OperatingRange;

		public IdealGas IdealGas;

		/// <summary>
		/// These two are written as AGAGCM and AGADCM elements, not under their field names.
		/// </summary>
		[XmlElement("AGAGCM")]
		public AgaCross AgaCross;

		[XmlElement("AGADCM")]
		public AgaDetail AgaDetail;

		public CustomGas CustomGas;

		public CustomLiquid CustomLiquid;

		[XmlAttribute]
		public string Phase;

		[XmlAttribute]
		public string Name;

		[XmlAttribute]
		public double ReferencePressure;
	    [XmlIgnore]
		public bool ReferencePressureSpecified;

		[XmlAttribute]
		public double AtmosphericPressure;
		[XmlIgnore]
		public bool AtmosphericPressureSpecified;

		[XmlAttribute]
		public double ReferenceTemperature;
		[XmlIgnore]
		public bool ReferenceTemperatureSpecified;

		/// <summary>
		/// FluidID and CategoryId have no flag, so both are always written, as 0 when left unset.
		/// </summary>
		[XmlAttribute]
		public int FluidID;

		[XmlAttribute]
		public int CategoryId;
	}

	[Serializable]
	public class OperatingRange
	{
		[XmlAttribute]
		public double MaximumTemperature;

		[XmlIgnore]
		public bool MaximumTemperatureSpecified;

		[XmlAttribute]
		public double MinimumTemperature;

		[XmlIgnore]
		public bool MinimumTemperatureSpecified;

		[XmlAttribute]
		public double NominalTemperature;

		[XmlIgnore]
		public bool NominalTemperatureSpecified;

		[XmlAttribute]
		public double MaximumPressure;

		[XmlIgnore]
		public bool MaximumPressureSpecified;

		[XmlAttribute]
		public double MinimumPressure;

		[XmlIgnore]
		public bool MinimumPressureSpecified;

		[XmlAttribute]
		public double NominalPressure;

		[XmlIgnore]
		public bool NominalPressureSpecified;
	}

	/// <summary>
	/// None of the three attributes has a flag, so all three are always written, even when they are
	/// 0.
	/// </summary>
	[Serializable]
	public class IdealGas
	{
		[XmlAttribute]
		public double MolecularWeight;

		[XmlAttribute]
		public double Compressibility;

		[XmlAttribute]
		public double Viscosity;
	}

	/// <summary>
	/// Only HeatingValue and MolePercentN2 are optional. The other four attributes are always
	/// written.
	/// </summary>
	[Serializable]
	public class AgaCross
	{
		[XmlAttribute]
		public double RelativeDensity;

		[XmlAttribute]
		public double HeatingValue;
		[XmlIgnore]
		public bool HeatingValueSpecified;

		[XmlAttribute]
		public double MolePercentCo;

		[XmlAttribute]
		public double MolePercentCo2;

		[XmlAttribute]
		public double MolePercentH2;

		[XmlAttribute]
		public double MolePercentN2;

		[XmlIgnore]
		public bool MolePercentN2Specified;
	}

	[Serializable]
	public class AgaDetail
	{
		/// <summary>
		/// Each component becomes a repeated ListElement child with no wrapper element, so a null
		/// or empty array writes no children.
		/// </summary>
		[XmlElement("ListElement")]
		public ListElement[] ListElement;
	}

	[Serializable]
	public class CustomGas
	{
		[XmlAttribute]
		public float ReferenceDensity;

		[XmlAttribute]
		public float ReferenceCompressibility;

		[XmlAttribute]
		public float MolecularWeight;

		[XmlAttribute]
		public float IsentropicExponent;

		/// <summary>
		/// The PointList array is written as repeated DensityList elements, one per point. The
		/// fields here are float, while CustomLiquid holds ReferenceDensity as a double, so values
		/// stored here pass through single precision.
		/// </summary>
		[XmlElement("DensityList")]
		public PointList[] PointList;

		[XmlElement("ViscosityList")]
		public ViscosityList[] ViscosityList;
	}

	[Serializable]
	public class CustomLiquid
	{
		[XmlAttribute]
		public double ReferenceDensity;

		[XmlElement("DensityList")]
		public PointList[] PointList;

		[XmlElement("ViscosityList")]
		public ViscosityList[] ViscosityList;
	}

	[Serializable]
	public class ListElement
	{
		[XmlAttribute]
		public int CID;

		[XmlAttribute]
		public string Name;

		[XmlAttribute]
		public double MolePercent;
	}

	/// <summary>
	/// Temperature and Density are always written. Pressure and Compressibility are written only
	/// when their flags are set.
	/// </summary>
	[Serializable]
	public class PointList
	{
		[XmlAttribute]
		public double Pressure;

		[XmlIgnore]
		public bool PressureSpecified;

		[XmlAttribute]
		public double Temperature;

		[XmlAttribute]
		public double Compressibility;

		[XmlIgnore]
		public bool CompressibilitySpecified;

		[XmlAttribute]
		public double Density;
	}

	public class ViscosityList
	{
		[XmlAttribute]
		public double Temperature;

		[XmlAttribute]
		public double Viscosity;
	}
}
