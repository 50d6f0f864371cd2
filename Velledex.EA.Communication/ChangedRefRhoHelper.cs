/*
 * Decides whether values must be resent to, or saved from, a Device3051SMV. Integer unit codes are
 * cast to byte, then to MassFlowUnit or MassUnit, and tested against fixed four-unit sets; only
 * NeedSaveDeviceValues reads the device's Changed flags, and the other checks use their arguments
 * alone.
 */
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
    public class ChangedRefRhoHelper
    {
        readonly Device3051SMV device;

        public ChangedRefRhoHelper(Device3051SMV device)
        {
            this.device = device;
        }

        /// <summary>
        /// Null counts as needing a resend; otherwise only the low byte of the code is tested
        /// against the four flow units.
        /// </summary>
        public bool NeedReSendBasePerCustomFlowValuesToDevice(int? flowRateCustomUnit)
        {
            if (flowRateCustomUnit == null || IsFlowUnitIn((MassFlowUnit)(byte)flowRateCustomUnit.Value))
                return true;
            return false;
        }

        /// <summary>
        /// Zero returns true, just as null does in the flow check.
        /// </summary>
        public bool NeedReSendBasePerCustomTotValuesToDevice(int totalizerCustomUnit)
        {
            if (totalizerCustomUnit == 0 || IsMassUnitIn((MassUnit)(byte)totalizerCustomUnit))
                return true;
            return false;
        }

        /// <summary>
        /// Returns false only when config is being sent, the primary variable mapping changed,
        /// either analog output range bound changed, and the primary variable is mass flow rate or
        /// totalizer; any other combination returns true.
        /// </summary>
        public bool NeedSaveDeviceValues(bool sendDeviceConfig)
        {
            if (sendDeviceConfig == false)
                return true;

            if (device.VarMapPrimary.Changed == false)
                return true;

            if (device.AnalogOutputLowerRange.Changed || device.AnalogOutputUpperRange.Changed)
                 if (device.VarMapPrimary.Value == DeviceVariableCode.MassFlowRate ||
                    device.VarMapPrimary.Value == DeviceVariableCode.Totalizer)
                    return false;

            return true;
        }

        private bool IsFlowUnitIn(MassFlowUnit unit)
        {
           return unit == MassFlowUnit.KilogramsPerSecond ||
                  unit == MassFlowUnit.KilogramsPerMinut ||
                  unit == MassFlowUnit.KilogramsPerHour ||
                  unit == MassFlowUnit.PoundsPerSecond;
        }

        private bool IsMassUnitIn(MassUnit unit)
        {
          return  unit == MassUnit.Kilograms ||
                  unit == MassUnit.Grams ||
                  unit == MassUnit.Pounds ||
                  unit == MassUnit.Ounces;
        }

        /// <summary>
        /// Any primary variable other than mass flow rate or totalizer returns false. A unit byte
        /// of 248 or 249 also lets the custom unit decide, e.g. totalizer unit 248 with a listed
        /// custom mass unit returns true.
        /// </summary>
        public bool NeedReSendRangeValuesToDevice(DeviceVariableCode primaryVariable, int flowRateUnit, int? flowRateCustomUnits, int totalizerUnit, int totalizerCustomUnits)
        {
            if (primaryVariable == DeviceVariableCode.MassFlowRate)
                if (IsFlowUnitIn((MassFlowUnit)(byte)flowRateUnit)
                    || (((byte)flowRateUnit == 248 ||
                        (byte)flowRateUnit == 249) && IsFlowUnitIn(flowRateUnit, flowRateCustomUnits)))
                    return true;

            if (primaryVariable == DeviceVariableCode.Totalizer)
                if (IsMassUnitIn((MassUnit)(byte)totalizerUnit)
                    || (((byte)totalizerUnit == 248 ||
                        (byte)totalizerUnit == 249) && IsMassUnitIn(totalizerUnit, totalizerCustomUnits)))
                    return true;

            return false;
        }

        private bool IsFlowUnitIn(int flowRateUnit, int? flowRateCustomUnits)
        {
            if (IsFlowUnitIn((MassFlowUnit)(byte)flowRateUnit))
                return true;
            if (flowRateCustomUnits == null)
                return false;
            return IsFlowUnitIn((MassFlowUnit)(byte)flowRateCustomUnits.Value);
        }

        private bool IsMassUnitIn(int totalizerUnit, int totalizerCustomUnits)
        {
            return IsMassUnitIn((MassUnit)(byte)totalizerCustomUnits) || IsMassUnitIn((MassUnit)(byte)totalizerUnit);
        }
    }
}
