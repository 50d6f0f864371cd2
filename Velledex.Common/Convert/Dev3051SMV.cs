/*
 * Groups the fluid, primary element and device parameter sections under one element; with
 * IsNullable false, a null section is left out on write.
 */
using System;
using System.Xml.Serialization;
namespace Velledex.Common.Convert
{
	[Serializable]
	public class Dev3051SMV
	{
		[XmlElement("Fluid", IsNullable = false)]
		public FluidXML FluidXML;

		[XmlElement("PrimaryElement", IsNullable = false)]
		public PrimaryElementXML PrimaryElementXML;

		[XmlElement("DeviceParameters", IsNullable = false)]
		public DeviceXML DeviceXML;
	}
}
