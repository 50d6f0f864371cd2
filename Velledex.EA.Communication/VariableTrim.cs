/*
 * Carries one trim request as a trim point, a value and its unit, all settable after construction.
 * A new instance starts at FourmA with value 0 and the default unit.
 */
using System;
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    public class VariableTrim
    {
        private TrimPoint trimPoint;
        private float trimValue;
        private UnitsCode unit;

        public VariableTrim()
        {
            this.trimPoint = TrimPoint.FourmA;
            this.unit = default(UnitsCode);
        }

        public TrimPoint TrimType
        {
            get { return this.trimPoint; }
            set { this.trimPoint = value; }
        }

        public Single Value
        {
            get { return this.trimValue; }
            set { this.trimValue = value; }
        }

        public UnitsCode Unit
        {
            get { return this.unit; }
            set { this.unit = value; }
        }
    }
}
