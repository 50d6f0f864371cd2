/*
 * Holds one reading taken from the device as a float value paired with its unit code; both fields
 * are read-only after construction, and the parameterless constructor leaves the value at 0 and
 * the unit at its enum default.
 */
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    /// <summary>
    /// Simple class to hold data retrieved from device.
    /// </summary>
    public class DeviceVariableDto
    {
        readonly float value;
        readonly UnitsCode unit;

        public DeviceVariableDto(float initialValue, UnitsCode units)
        {
            value = initialValue;
            unit = units;
        }

        public DeviceVariableDto()
        {
            unit = default(UnitsCode);
        }

        #region Public Properties
        public float Value
        {
            get { return value; }
        }

        public UnitsCode Unit
        {
            get { return unit; }
        }
        #endregion

    }
}
