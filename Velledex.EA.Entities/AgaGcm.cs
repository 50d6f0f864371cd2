using System;
using System.ComponentModel;
using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Input data of the AGA8 gross characterization methods (and ISO 12213 physical properties):
    /// relative density, heating value and the mole percents of CO2, CO, H2 and N2. The Nullable
    /// properties read an empty (0) value as null; the heating value is held in system units.
    /// </summary>
    public class AgaGcm : IChangeable, ICloneable, INotifyPropertyChanged
    {
        private double relativeDensity;
        private double heatingValue;
        private double molePercentCo2;
        private double molePercentCo;
        private double molePercentH2;
        private double molePercentN2;

        /// <summary>
        /// Raised with the plain and the Nullable name of a changed value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public bool Changed { get; set; }

        public double RelativeDensity
        {
            get { return relativeDensity; }
            set { Set(ref relativeDensity, value, "RelativeDensity", "NullableRelativeDensity"); }
        }

        /// <summary>
        /// Heating value in system units.
        /// </summary>
        public double HeatingValue
        {
            get { return heatingValue; }
            set { Set(ref heatingValue, value, "HeatingValue", "NullableUserHeatingValue"); }
        }

        public double MolePercentCo2
        {
            get { return molePercentCo2; }
            set { Set(ref molePercentCo2, value, "MolePercentCo2", "NullableMolePercentCo2"); }
        }

        public double MolePercentCo
        {
            get { return molePercentCo; }
            set { Set(ref molePercentCo, value, "MolePercentCo", "NullableMolePercentCo"); }
        }

        public double MolePercentH2
        {
            get { return molePercentH2; }
            set { Set(ref molePercentH2, value, "MolePercentH2", "NullableMolePercentH2"); }
        }

        public double MolePercentN2
        {
            get { return molePercentN2; }
            set { Set(ref molePercentN2, value, "MolePercentN2", "NullableMolePercentN2"); }
        }

        public double? NullableRelativeDensity
        {
            get { return ToNullable(relativeDensity); }
            set { RelativeDensity = value ?? 0; }
        }

        /// <summary>
        /// Heating value in the user's natural gas heating value unit.
        /// </summary>
        public double? NullableUserHeatingValue
        {
            get { return heatingValue == 0 ? (double?)null : Units.ConvertFromInt("HeatingValueNaturalGas", heatingValue); }
            set { HeatingValue = value == null ? 0 : Units.ConvertToInt("HeatingValueNaturalGas", (double)value); }
        }

        public double? NullableMolePercentCo2
        {
            get { return ToNullable(molePercentCo2); }
            set { MolePercentCo2 = value ?? 0; }
        }

        public double? NullableMolePercentCo
        {
            get { return ToNullable(molePercentCo); }
            set { MolePercentCo = value ?? 0; }
        }

        public double? NullableMolePercentH2
        {
            get { return ToNullable(molePercentH2); }
            set { MolePercentH2 = value ?? 0; }
        }

        public double? NullableMolePercentN2
        {
            get { return ToNullable(molePercentN2); }
            set { MolePercentN2 = value ?? 0; }
        }

        /// <summary>
        /// Empties every value and clears Changed.
        /// </summary>
        public void Clear()
        {
            relativeDensity = heatingValue = 0;
            molePercentCo2 = molePercentCo = molePercentH2 = molePercentN2 = 0;
            Changed = false;
        }

        /// <summary>
        /// A copy of the values, without the change listeners.
        /// </summary>
        public object Clone()
        {
            var copy = (AgaGcm)MemberwiseClone();
            copy.PropertyChanged = null;
            return copy;
        }

        private void Set(ref double field, double value, string name, string nullableName)
        {
            field = value;
            Changed = true;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
                PropertyChanged(this, new PropertyChangedEventArgs(nullableName));
            }
        }

        private static double? ToNullable(double value)
        {
            return value == 0 ? (double?)null : value;
        }
    }
}
