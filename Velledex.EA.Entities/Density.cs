using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using Velledex.Common;
using Velledex.Common.Calc;
using System.Xml.Serialization;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Describes methods and properties for density.
    /// </summary>
    [Serializable]
    public class Density : IChangeable, INotifyPropertyChanged, IResetable
    {
        private bool reset;
        private bool status;
        /// <summary>
        /// This always holds system units. The user-unit properties convert on each access.
        /// </summary>
        private readonly EADouble curValue;
        private EAString curEquationName;
        /// <summary>
        /// Density polynomial parameters.
        /// </summary>
        private PolynomialParams polParams = new PolynomialParams();

        /// <summary>
        /// Raised when a value is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Creates a new instance of Density class.
        /// </summary>
        public Density()
        {
            // Created without a named equation, the instance starts unchanged with status false.
            // The other constructor marks the instance changed at once.
            curEquationName = new EAString("DensityFromCompressibility");

            curValue = new EADouble(0);
            curValue.Value = 0;
            status = false;
            reset = false;
        }

        /// <summary>
        /// Creates a new instance of Density class.
        /// </summary>
        /// <param name="equationName">Equation name.</param>
        public Density(string equationName)
        {
            curEquationName = new EAString(equationName);
            curValue = new EADouble(0);
            curValue.Value = 0;
            status = true;
            reset = false;
        }

        /// <summary>
        /// Currently used equation name.
        /// </summary>
        [XmlAttribute]
        public string EquationName
        {
            // Among these properties only EquationName is written to XML; the value properties
            // carry XmlIgnore. Setting it marks the instance changed and sets ResetFlag, but
            // raises no PropertyChanged.
            get { return curEquationName.Value; }
            set
            {
                curEquationName.Value = value;
                status = true;
                ResetFlag = true;
            }
        }

        /// <summary>
        /// Density value in system units.
        /// </summary>
        [XmlIgnore]
        public double SystemValue
        {
            get { return curValue.Value; }
            set
            {
                // Each value setter sets both Changed and ResetFlag, then raises both property
                // names because the two views share curValue.
                curValue.Value = value;
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("SystemValue");
                NotifyPropertyChanged("UserValue");
                NotifyPropertyChanged("NullableUserValue");
            }
        }

        /// <summary>
        /// Density value in user units.
        /// </summary>
        [XmlIgnore]
        public double UserValue
        {
            get { return Units.ConvertFromInt("Density", curValue.Value); }
            set
            {
                curValue.Value = Units.ConvertToInt("Density", value);
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("UserValue");
                NotifyPropertyChanged("SystemValue");
                NotifyPropertyChanged("NullableUserValue");
            }
        }

        /// <summary>
        /// Nullable density value in user units.
        /// </summary>
        [XmlIgnore]
        public double? NullableUserValue
        {
            get
            {
                // A stored 0 reads as null, so a zero density is shown as no value. Any nonzero
                // stored value is returned converted to user units.
                if(curValue.Value == 0)
                    return null;

                return Units.ConvertFromInt("Density", curValue.Value);
            }
            set
            {
                curValue.Value = value.HasValue ? Units.ConvertToInt("Density", value.Value) : 0;
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("UserValue");
                NotifyPropertyChanged("SystemValue");
                NotifyPropertyChanged("NullableUserValue");
            }
        }

        /// <summary>
        /// Density polynomial parameters.
        /// </summary>
        [XmlIgnore]
        public PolynomialParams PolynomialParam
        {
            get { return polParams; }
            set{ polParams = value; }
        }

        /// <summary>
        /// Shows if the fliud data is correpted.
        /// </summary>
        [XmlIgnore]
        public bool Changed
        {
            get{ return status; }
            set { status = value; }
        }
        
        /// <summary>
        /// Shows if options of IResetable interface should to be reseted.
        /// </summary>
        [XmlIgnore]
        public bool ResetFlag
        {
            get { return reset;}
            set 
            {
                // Every instance field, public or not, whose declared type implements IResetable
                // receives the same flag before this object's own flag is stored. A new field of
                // such a type joins this propagation automatically.
                FieldInfo[] objInfo_Array = typeof(Density).GetFields(BindingFlags.Instance
                                                                      | BindingFlags.Public
                                                                      | BindingFlags.NonPublic);

                for (int i = 0; i < objInfo_Array.GetLength(0); i++)
                {
                    if (objInfo_Array[i].FieldType.GetInterface("IResetable") != null)
                    {
                        ((IResetable)objInfo_Array[i].GetValue(this)).ResetFlag = value;
                    }
                }

                reset = value;
            }
        }

        /// <summary>
        /// Resets all options.
        /// </summary>
        public void Reset()
        {
            curValue.Reset();
            curEquationName.Reset();
            polParams.Reset();
        }

        /// <summary>
        /// Freezes all options.
        /// </summary>
        public void Freeze()
        {
            curValue.Freeze();
            curEquationName.Freeze();
            polParams.Freeze();            
        }

        /// <summary>
        /// Clears all data inside of a class.
        /// </summary>
        public void Clear()
        {
            curValue.Clear();
            polParams.Clear();
            // The flags are written directly rather than through ResetFlag, so this does not
            // propagate to contained fields the way the ResetFlag setter does.
            status = false;
            reset = false;
            curEquationName.Clear();
        }

        /// <summary>
        /// Notifies that property changed.
        /// </summary>
        /// <param name="info">Name of the changed property.</param>
        public void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this,new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Convert class to double.
        /// </summary>
        /// <returns>Value of Density class in system units.</returns>
        public double ToDouble()
        {
            return curValue.Value;
        }

        /// <summary>
        /// Casts a Density object to a double.
        /// </summary>
        /// <param name="eValue">Density value in system units.</param>
        /// <returns>Value of Density class in system units.</returns>
        public static implicit operator double(Density eValue)
        {
            // The conversion yields system units, not user units.
            return eValue.ToDouble();
        }
    }
}
