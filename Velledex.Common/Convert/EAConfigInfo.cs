/*
 * The root ConfigInfo element has two attributes and a Dev3051SMV child that holds the fluid,
 * primary element and device sections.
 */
using System;
using System.Xml.Serialization;
namespace Velledex.Common.Convert
{
	[Serializable]
	[XmlRoot("ConfigInfo", Namespace = "", IsNullable = false)]
	public class EAConfigInfo
	{
		[XmlAttribute]
		public uint CRCInfo;

		[XmlAttribute]
		public string FlowRepositoryVersion;

		public Dev3051SMV Dev3051SMV;
	}
}
