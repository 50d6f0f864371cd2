using System.ComponentModel;
using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Common part of the fluid properties (compressibility, viscosity, enthalpy, isentropic
    /// exponent, Joule-Thomson coefficient): the value in system units, the name of the equation
    /// it comes from and the curve-fit settings, with change tracking and Freeze/Reset like
    /// Density.
    /// </summary>
    public abstract class FluidPropertyValue : IChangeable, IResetable, INotifyPropertyChanged
    {
        private readonly EADouble curValue = new EADouble(0);
        private readonly EAString curEquationName;
        private PolynomialParams polParams = new PolynomialParams();
        private readonly string unitCategory;
        private bool status;
        private bool reset;

        /// <summary>
        /// Raised when a value is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <param name="unitCategory">Units category of the user value, or null for a value
        /// without unit.</param>
        /// <param name="equationName">Equation used until the repository names another.</param>
        protected FluidPropertyValue(string unitCategory, string equationName)
        {
            this.unitCategory = unitCategory;
            curEquationName = new EAString(equationName);
        }

        /// <summary>
        /// Currently used equation name.
        /// </summary>
        public string EquationName
        {
            get { return curEquationName.Value; }
            set
            {
                curEquationName.Value = value;
                status = true;
            }
        }

        /// <summary>
        /// Curve-fit settings.
        /// </summary>
        public PolynomialParams PolynomialParam
        {
            get { return polParams; }
            set { polParams = value; }
        }

        /// <summary>
        /// Value in system units.
        /// </summary>
        public double SystemValue
        {
            get { return curValue.Value; }
            set
            {
                curValue.Value = value;
                status = true;
                NotifyPropertyChanged("SystemValue");
                NotifyPropertyChanged("UserValue");
                NotifyPropertyChanged("NullableValue");
            }
        }

        /// <summary>
        /// Value in user units.
        /// </summary>
        public double UserValue
        {
            get { return unitCategory == null ? curValue.Value : Units.ConvertFromInt(unitCategory, curValue.Value); }
            set { SystemValue = unitCategory == null ? value : Units.ConvertToInt(unitCategory, value); }
        }

        /// <summary>
        /// Value in user units; a stored 0 reads as null, and null stores 0.
        /// </summary>
        public double? NullableValue
        {
            get { return curValue.Value == 0 ? (double?)null : UserValue; }
            set { UserValue = value ?? 0; }
        }

        public bool Changed
        {
            get { return status; }
            set { status = value; }
        }

        public bool ResetFlag
        {
            get { return reset; }
            set
            {
                curValue.ResetFlag = value;
                curEquationName.ResetFlag = value;
                polParams.ResetFlag = value;
                reset = value;
            }
        }

        public void Reset()
        {
            curValue.Reset();
            curEquationName.Reset();
            polParams.Reset();
        }

        public void Freeze()
        {
            curValue.Freeze();
            curEquationName.Freeze();
            polParams.Freeze();
        }

        /// <summary>
        /// Clears the value, the equation name and the fit settings, but not the originals saved
        /// for Reset.
        /// </summary>
        public void Clear()
        {
            curValue.Clear();
            curEquationName.Clear();
            polParams.Clear();
            status = false;
        }

        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// The value in system units.
        /// </summary>
        public static implicit operator double(FluidPropertyValue value)
        {
            return value.curValue.Value;
        }
    }
}
