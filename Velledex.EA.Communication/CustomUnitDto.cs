/*
 * Describes a custom unit as a base unit, a float scaling factor and a short display string.
 */
using System;
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    public class CustomUnitDto
    {
        private UnitsCode baseUnit;
        private string unitString;
        private const int maxUnitString = 5;

        public CustomUnitDto()
        {
            this.baseUnit = new UnitsCode();
            this.ScalingFactor = 1;
        }

        public CustomUnitDto(UnitsCode baseUnit, float scalingFactor, string unitName)
        {
            this.BaseUnit = baseUnit;
            this.ScalingFactor = scalingFactor;
            this.unitString = unitName;
        }
        
        public CustomUnitDto(byte baseUnit, float scalingFactor, string unitName)
        {
            this.baseUnit.Unit = baseUnit;
            this.ScalingFactor = scalingFactor;
            this.unitString = unitName;
        }        
        
        /// <summary>
        /// The setter copies only the Unit value into the held UnitsCode instead of replacing it,
        /// so later changes to the passed object are not seen here.
        /// </summary>
        public UnitsCode BaseUnit
        {
            get { return this.baseUnit; }
            set { this.baseUnit.Unit = value.Unit; }
        }
       
        public float ScalingFactor { get; set; }

        public string UnitString
        {
            get
            {
                return unitString;
            }
            // Null is stored as an empty string; a value equal to the current one is ignored, and
            // one longer than five characters throws ArgumentException without changing the field.
            set
            {
                string newString = value ?? "";
                if (UnitString != newString)
                {
                    if (newString.Length > maxUnitString)
                        throw new ArgumentException("String too long", "value");
                    this.unitString = newString;
                }
            }
        }
    }
}
