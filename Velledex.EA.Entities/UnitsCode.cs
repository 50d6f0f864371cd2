/*
 * Lays many unit enumerations over the same storage so one unit code can be read as whichever
 * measurement kind the caller needs. Every field sits at offset zero, so writing through one view
 * changes what all the others read. Equality, hashing and the operators look only at the Unit
 * byte.
 */
using System.Runtime.InteropServices;

namespace Velledex.EA.Entities
{

    [StructLayout(LayoutKind.Explicit)]
    public struct UnitsCode
    {
        [FieldOffset(0)]
        public byte Unit;
        [FieldOffset(0)]
        public EnergyUnit EnergyUnits;
        [FieldOffset(0)]
        public EnergyFlowUnit EnergyFlowUnits;
        [FieldOffset(0)]
        public MassUnit MassUnits;
        [FieldOffset(0)]
        public MassFlowUnit MassFlowUnits;
        [FieldOffset(0)]
        public PressureUnit PressureUnits;
        [FieldOffset(0)]
        public TemperatureUnit TemperatureUnits;
        [FieldOffset(0)]
        public RTDTemperatureUnit RTDTemperatureUnits;
        [FieldOffset(0)]
        public VolumeUnit VolumeUnits;
        [FieldOffset(0)]
        public VolumeFlowUnit VolumeFlowUnits;
        [FieldOffset(0)]
        public ResistanceUnit ResistanceUnits;
        [FieldOffset(0)]
        public DensityUnit DensityUnits;

        /// <summary>
        /// The HART unit code "not used" (250) that a custom unit without a base unit reports.
        /// </summary>
        public const byte Not_Used = Device3051SMV.CustomUnitValueNotUse;
        
        #region Overrides of ValueType

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            
            // The type check makes a boxed UnitsCode the only value that can compare equal here.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            return ((UnitsCode)obj).Unit == Unit;
        }

        public override int GetHashCode()
        {
            // Depends only on Unit, so codes that compare equal hash alike; for example, Not_Used
            // (250) hashes to 251.
            return Unit + 1;
        }
        
        /// <summary>
        /// Compares the same Unit byte as Equals, so the operators and Equals agree.
        /// </summary>
        public static bool operator==(UnitsCode unit1, UnitsCode unit2)
        {
            return unit1.Unit == unit2.Unit;
        }
        
        public static bool operator !=(UnitsCode unit1, UnitsCode unit2)
        {
            return !(unit1 == unit2);
        }

        #endregion
    }
}
