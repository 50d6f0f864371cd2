using System.Diagnostics;
namespace Velledex.EA.Entities.XML {

    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="ConfigInfo", IsNullable=false)]
    public class OperatingRange {

        private float maximumTemperatureField;

        private bool maximumTemperatureFieldSpecified;

        private float minimumTemperatureField;

        private bool minimumTemperatureFieldSpecified;

        private float maximumPressureField;

        private bool maximumPressureFieldSpecified;

        private float nominalTemperatureField;

        private bool nominalTemperatureFieldSpecified;

        private float minimumPressureField;

        private bool minimumPressureFieldSpecified;

        private float nominalPressureField;

        private bool nominalPressureFieldSpecified;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float MaximumTemperature {
            get {
                return this.maximumTemperatureField;
            }
            set {
                this.maximumTemperatureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumTemperatureSpecified {
            get {
                return this.maximumTemperatureFieldSpecified;
            }
            set {
                this.maximumTemperatureFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float MinimumTemperature {
            get {
                return this.minimumTemperatureField;
            }
            set {
                this.minimumTemperatureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimumTemperatureSpecified {
            get {
                return this.minimumTemperatureFieldSpecified;
            }
            set {
                this.minimumTemperatureFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float MaximumPressure {
            get {
                return this.maximumPressureField;
            }
            set {
                this.maximumPressureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaximumPressureSpecified {
            get {
                return this.maximumPressureFieldSpecified;
            }
            set {
                this.maximumPressureFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float NominalTemperature {
            get {
                return this.nominalTemperatureField;
            }
            set {
                this.nominalTemperatureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NominalTemperatureSpecified {
            get {
                return this.nominalTemperatureFieldSpecified;
            }
            set {
                this.nominalTemperatureFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float MinimumPressure {
            get {
                return this.minimumPressureField;
            }
            set {
                this.minimumPressureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinimumPressureSpecified {
            get {
                return this.minimumPressureFieldSpecified;
            }
            set {
                this.minimumPressureFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float NominalPressure {
            get {
                return this.nominalPressureField;
            }
            set {
                this.nominalPressureField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NominalPressureSpecified {
            get {
                return this.nominalPressureFieldSpecified;
            }
            set {
                this.nominalPressureFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
