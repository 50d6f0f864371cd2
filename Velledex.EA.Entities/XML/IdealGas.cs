using System.Diagnostics;
namespace Velledex.EA.Entities.XML {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class IdealGas {
		
		private float molecularWeightField;
		
		private float compressibilityField;
		
		private float viscosityField;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public float MolecularWeight {
			get {
				return this.molecularWeightField;
			}
			set {
				this.molecularWeightField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public float Compressibility {
			get {
				return this.compressibilityField;
			}
			set {
				this.compressibilityField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public float Viscosity {
			get {
				return this.viscosityField;
			}
			set {
				this.viscosityField = value;
			}
		}
	}
}
