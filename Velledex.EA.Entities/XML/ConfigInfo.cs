using System.Xml.Serialization;

namespace Velledex.EA.Entities.XML {

	/// <summary>
	/// Root of the XML import file: ConfigInfo/Dev3051SMV with the primary element, the fluid
	/// specification, the ideal gas parameters and the operating range.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	[XmlRootAttribute(Namespace="", IsNullable=false)]
	public class ConfigInfo {

		public ConfigInfoDev3051SMV Dev3051SMV { get; set; }
	}

	/// <summary>
	/// The transmitter's section of the import file; a section left out reads as null.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType=true)]
	public class ConfigInfoDev3051SMV {

		public PrimaryElement PrimaryElement { get; set; }

		public FluidSpec FluidSpec { get; set; }

		public IdealGas IdealGas { get; set; }

		public OperatingRange OperatingRange { get; set; }
	}
}
