/*
 * Holds a nominal value and minimum and maximum limits for one unit type, each kept in an
 * EANDouble as a nullable double in system units. The User properties convert to and from user
 * units through Units with UnitType, while the System properties read and write the stored value
 * directly. Every setter marks the range as Changed, sets ResetFlag (which reflection pushes down
 * to resettable fields), and raises PropertyChanged for the related names so bound views refresh.
 * The range checks compare either float-rounded user values or system values rounded to three
 * decimals.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using Velledex.Common.Calc;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Holds upper limit and lower limit of validation
    /// </summary>
    public class OperatingRange : IChangeable, INotifyPropertyChanged, IResetable
    {
        /// <summary>
        /// Backing field for ResetFlag; status backs Changed.
        /// </summary>
        private bool reset;
        private bool status;

        /// <summary>
        /// A range built without a unit type gets the unit type "Unknown".
        /// </summary>
        public OperatingRange() : this("Unknown")
        {
        }

        public OperatingRange(string unitType)
        {
            UnitType = unitType;
            nominalValue = new EANDouble();
            minimumValue = new EANDouble();
            maximumValue = new EANDouble();
            isEnteredNominal = true;
            status = false;
            reset = false;
        }

        /// <summary>
        /// Because the error flag of Obsolete is true, any call to this constructor fails to
        /// compile.
        /// </summary>
        [Obsolete("Creation of an operating range without specifying units is INVALID.", true)]
        public OperatingRange(double nominal, double minimal, double maximum)
        {
            nominalValue.Value = nominal;
            minimumValue.Value = minimal;
            maximumValue.Value = maximum;
            isEnteredNominal = true;
            status = false;
            reset = false;
        }

        /// <summary>
        /// Tells a missing minimum apart from a stored zero, because SystemMinimum and UserMinimum
        /// both read 0 when no value is stored.
        /// </summary>
        public bool MinimumValueProvided
        {
            get
            {
                return minimumValue.Value.HasValue;
            }
        }

        public bool MaximumValueProvided
        {
            get
            {
                return maximumValue.Value.HasValue;
            }
        }

        /// <summary>
        /// Serialized as the XML attribute "Minimum" in system units. When AvoidPropertyChanged is
        /// true, the value and flags are still set but no event is raised.
        /// </summary>
        [XmlAttribute("Minimum")]
        public double SystemMinimum
        {
            get { return minimumValue.Value ?? 0; }
            set
            {
                minimumValue.Value = value;
                status = true;
                ResetFlag = true;
                if (!AvoidPropertyChanged)
                {
                    NotifyPropertyChanged("SystemMinimum");
                    NotifyPropertyChanged("UserMinimum");
                }
            }
        }

        [XmlIgnore]
        public double UserMinimum
        {
            get
            {
                // Converts the stored system value into user units with UnitType. An absent value
                // reads as 0, not null.
                return minimumValue.Value != null ? Units.ConvertFromInt(UnitType, (double)minimumValue.Value) : 0;
            }
            set
            {
                // The input is in user units and is converted to system units before it is stored.
                // This setter notifies whether or not AvoidPropertyChanged is set.
                minimumValue.Value = Units.ConvertToInt(UnitType, value);
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("UserMinimum");
                NotifyPropertyChanged("NullableUserMinimum");
                NotifyPropertyChanged("SystemMinimum");
            }
        }

        [XmlAttribute("Maximum")]
        public double SystemMaximum
        {
            // An absent maximum reads as 0, so a range with no maximum treats 0 as its upper limit
            // in the range checks.
            get { return maximumValue.Value ?? 0; }
            set
            {
                maximumValue.Value = value;
                status = true;
                ResetFlag = true;
                if (!AvoidPropertyChanged)
                {
                    NotifyPropertyChanged("SystemMaximum");
                    NotifyPropertyChanged("NullableUserMaximum");
                }
            }
        }

        [XmlIgnore]
        public double UserMaximum
        {
            get
            {
                return maximumValue.Value != null ? Units.ConvertFromInt(UnitType, (double)maximumValue.Value) : 0;
            }
            set
            {
                maximumValue.Value = Units.ConvertToInt(UnitType, value);
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("UserMaximum");
                NotifyPropertyChanged("NullableUserMaximum");
                NotifyPropertyChanged("SystemMaximum");
            }
        }

        /// <summary>
        /// Only the three System setters check this flag. The User, Nullable and Delete members
        /// always raise their events.
        /// </summary>
        [XmlIgnore]
        public bool AvoidPropertyChanged
        {
            get
            {
                return avoidPropertyChanged;
            }
            set
            {
                avoidPropertyChanged = value;
            }
        }

        /// <summary>
        /// Raises events for a fixed set of names, for example to refresh bindings after System
        /// setters ran with notifications suppressed.
        /// </summary>
        public void NotifyAllProperties()
        {
            NotifyPropertyChanged("SystemMinimum");
            NotifyPropertyChanged("UserMinimum");
            NotifyPropertyChanged("SystemMaximum");
            NotifyPropertyChanged("NullableUserMaximum");
            NotifyPropertyChanged("SystemNominal");
            NotifyPropertyChanged("UserNominal");
        }

        [XmlAttribute("Nominal")]
        public double SystemNominal
        {
            get
            {
                return nominalValue.Value ?? 0;
            }
            set
            {
                nominalValue.Value = value;
                status = true;
                ResetFlag = true;
                if (!AvoidPropertyChanged)
                {
                    NotifyPropertyChanged("SystemNominal");
                    NotifyPropertyChanged("UserNominal");
                }
            }
        }

        /// <summary>
        /// A plain flag that starts true. Nothing in this class reads it.
        /// </summary>
        public bool IsEnteredNominal
        {
            get { return isEnteredNominal; }
            set { isEnteredNominal = value; }
        }

        /// <summary>
        /// The nominal value of the operating range, in user units.
        /// </summary>
        [XmlIgnore]
        public double UserNominal
        {
            get
            {
                return nominalValue.Value != null ? Units.ConvertFromInt(UnitType, (double)nominalValue.Value) : 0;
            }
            set
            {
                nominalValue.Value = Units.ConvertToInt(UnitType, value);
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("UserNominal");
                NotifyPropertyChanged("NullableUserNominal");
                NotifyPropertyChanged("SystemNominal");
            }
        }

        [XmlIgnore]
        public double? NullableSystemNominal
        {
            // Returns 0 only if the field itself is null. An absent stored value comes back as
            // null, unlike SystemNominal, which gives 0.
            get
            {
                if (nominalValue == null)
                    return 0;

                return nominalValue.Value;
            }
            set
            {
                // Writes system units directly, with no conversion, and always notifies.
                nominalValue.Value = value;
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("SystemNominal");
                NotifyPropertyChanged("UserNominal");
            }
        }

        [XmlIgnore]
        public double? NullableUserNominal
        {
            get
            {
                return nominalValue.Value != null ? Units.ConvertFromInt(UnitType, (double)nominalValue.Value) : (double?)null;
            }
            set
            {
                // Null clears the stored value, so the Nullable getters return null and
                // SystemNominal reads 0. A non-null value is converted from user units first.
                if (value != null)
                {
                    nominalValue.Value = Units.ConvertToInt(UnitType, (double)value);
                }
                else
                {
                    nominalValue.Value = null;
                }
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("UserNominal");
                NotifyPropertyChanged("NullableUserNominal");
                NotifyPropertyChanged("SystemNominal");
            }
        }

        [XmlIgnore]
        public double? NullableUserMinimum
        {
            get
            {
                return minimumValue.Value != null ? Units.ConvertFromInt(UnitType, (double)minimumValue.Value) : (double?)null;
            }
            set
            {
                if (value != null)
                {
                    minimumValue.Value = Units.ConvertToInt(UnitType, (double)value);
                }
                else
                {
                    minimumValue.Value = null;
                }
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("UserMinimum");
                NotifyPropertyChanged("NullableUserMinimum");
                NotifyPropertyChanged("SystemMinimum");
            }
        }

        [XmlIgnore]
        public double? NullableUserMaximum
        {
            get
            {
                return maximumValue.Value != null ? Units.ConvertFromInt(UnitType, (double)maximumValue.Value) : (double?)null;
            }
            set
            {
                if (value != null)
                {
                    maximumValue.Value = Units.ConvertToInt(UnitType, (double)value);
                }
                else
                {
                    maximumValue.Value = null;
                }
                status = true;
                ResetFlag = true;
                NotifyPropertyChanged("UserMaximum");
                NotifyPropertyChanged("NullableUserMaximum");
                NotifyPropertyChanged("SystemMaximum");
            }
        }

        /// <summary>
        /// Changing the unit does not convert the stored values. Because they are kept in system
        /// units, the User properties simply report them in the new unit.
        /// </summary>
        public string UnitType
        {
            get { return unitType; }
            set
            {
                unitType = value;
                status = true;
                ResetFlag = true;
            }
        }

        /// <summary>
        /// Set to true by every setter and Delete method. It is cleared only by Clear, by the
        /// constructor, or by an outside assignment.
        /// </summary>
        [XmlIgnore]
        public bool Changed
        {
            get { return status; }
            set { status = value; }
        }

        [XmlIgnore]
        public bool ResetFlag
        {
            get { return reset; }
            set
            {
                // Scans the instance fields that reflection returns for the runtime type and
                // pushes the flag to each field whose current value implements IResetable. Null
                // fields fail the is test and are skipped.
                var fields = GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                foreach (var fieldInfo in fields)
                {
                    object obj = fieldInfo.GetValue(this);
                    if (obj is IResetable)
                        ((IResetable)obj).ResetFlag = value;
                }
                // The flag of this object is stored only after its child fields have been updated.
                reset = value;
            }
        }

        /// <summary>
        /// Resets the range values.
        /// </summary>
        public void Reset()
        {
            // Delegates to each EANDouble and raises only the three Nullable user names. Changed
            // and ResetFlag are left as they were.
            nominalValue.Reset();
            minimumValue.Reset();
            maximumValue.Reset();
            NotifyPropertyChanged("NullableUserNominal");
            NotifyPropertyChanged("NullableUserMaximum");
            NotifyPropertyChanged("NullableUserMinimum");
        }

        public void Freeze()
        {
            nominalValue.Freeze();
            minimumValue.Freeze();
            maximumValue.Freeze();
        }

        public void Clear()
        {
            // Clears each value, then assigns the backing fields directly. As a result, child
            // ResetFlags are not pushed down and no PropertyChanged event is raised.
            maximumValue.Clear();
            minimumValue.Clear();
            nominalValue.Clear();
            reset = false;
            status = false;
        }

        /// <summary>
        /// Notifies the property changed.
        /// </summary>
        /// <param name="info">The info.</param>
        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers, the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// Convenience method to determine if the value passed is within the user values
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if [is in range] [the specified value]; otherwise, <c>false</c>.</returns>
        public bool WithinUserRange(double value)
        {
            // Both sides are cast to float, so differences below float precision vanish. For
            // example, a value of 0.30000000000000004 against a UserMaximum of 0.3 gives equal
            // floats, so the value is counted as within range.
            return (float)value >= (float)UserMinimum && (float)value <= (float)UserMaximum;
        }

        public bool WithinSystemRange(double value)
        {
            // Rounding to three decimals decides the edges. With SystemMaximum 10.0, a value of
            // 10.0004 rounds to 10.0 and passes, while 10.0006 rounds to 10.001 and fails.
            double temp = Math.Round(value, 3);
            return temp >= Math.Round(SystemMinimum, 3) && temp <= Math.Round(SystemMaximum, 3);
        }

        public override string ToString()
        {
            // Prints the stored system values. An absent value formats as an empty string.
            return string.Format("Nominal: {0}, Min: {1}, Max: {2}",
                nominalValue.Value, minimumValue.Value, maximumValue.Value);
        }

        public void DeleteMaximumValue()
        {
            // Freeze is called on the value before it is set to null. Afterwards
            // MaximumValueProvided is false and the maximum getters read 0, or null for
            // NullableUserMaximum.
            maximumValue.Freeze();
            maximumValue.Value = null;
            status = true;
            ResetFlag = true;
            NotifyPropertyChanged("SystemMaximum");
            NotifyPropertyChanged("UserMaximum");
        }
        public void DeleteNominalValue()
        {
            // As with the maximum, the value is frozen before it is nulled, so NullableUserNominal
            // returns null and SystemNominal reads 0.
            nominalValue.Freeze();
            nominalValue.Value = null;
            status = true;
            ResetFlag = true;
            NotifyPropertyChanged("SystemNominal");
            NotifyPropertyChanged("UserNominal");
        }
        public void DeleteMinimumValue()
        {
            // As with the maximum, the value is frozen before it is nulled, so
            // MinimumValueProvided becomes false.
            minimumValue.Freeze();
            minimumValue.Value = null;
            status = true;
            ResetFlag = true;
            NotifyPropertyChanged("SystemMinimum");
            NotifyPropertyChanged("UserMinimum");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The three stored values, always in system units. They are read-only references assigned
        /// once in the constructor.
        /// </summary>
        private readonly EANDouble maximumValue;
        private readonly EANDouble minimumValue;
        private readonly EANDouble nominalValue;
        private bool isEnteredNominal;
        private string unitType;
        private bool avoidPropertyChanged;
    }
}
