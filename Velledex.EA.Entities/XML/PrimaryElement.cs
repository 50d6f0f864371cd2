using System.Diagnostics;

namespace Velledex.EA.Entities.XML {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class PrimaryElement {
		
		private PEDescription pEDescriptionField;

		private PESizing pESizingField;

		private PipeSizing pipeSizingField;

		private JT jtField;

		private CalibrationDataUnion calibrationDataUnionField;

		private ProprietarySizingInfo proprietarySizingInfoField;
		
		public PEDescription PEDescription {
			get {
				return this.pEDescriptionField;
			}
			set {
				this.pEDescriptionField = value;
			}
		}
		
		public PESizing PESizing {
			get {
				return this.pESizingField;
			}
			set {
				this.pESizingField = value;
			}
		}
		
		public PipeSizing PipeSizing {
			get {
				return this.pipeSizingField;
			}
			set {
				this.pipeSizingField = value;
			}
		}
	
		public JT JT {
			get {
				return this.jtField;
			}
			set {
				this.jtField = value;
			}
		}

		public CalibrationDataUnion CalibrationDataUnion {
			get {
				return this.calibrationDataUnionField;
			}
			set {
				this.calibrationDataUnionField = value;
			}
		}
		
		public ProprietarySizingInfo ProprietarySizingInfo {
			get {
				return this.proprietarySizingInfoField;
			}
			set {
				this.proprietarySizingInfoField = value;
			}
		}
	}
}
