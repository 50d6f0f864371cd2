/*
 * Plain data holder for an alert: a mode switch, high and low threshold values, and the units
 * those thresholds are expressed in.
 */
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    public class AlertInformation
    {
        private SwitchState alertMode;
        private double highAlert;
        private double lowAlert;
        private UnitsCode unit;

        /// <summary>
        /// Starts with a fresh UnitsCode so Units is not null after default construction; both
        /// thresholds start at 0.
        /// </summary>
        public AlertInformation()
        {
            unit = new UnitsCode();
        }

        public double HighAlertValue
        {
            get { return this.highAlert; }
            set { this.highAlert = value; }
        }

        public double LowAlertValue
        {
            get { return this.lowAlert; }
            set { this.lowAlert = value; }
        }

        public SwitchState AlertMode
        {
            get { return this.alertMode; }         
            set { this.alertMode = value; }
        }
        
        public UnitsCode Units
        {
            get { return this.unit; }
            set { this.unit = value; }
        }
    }
}
