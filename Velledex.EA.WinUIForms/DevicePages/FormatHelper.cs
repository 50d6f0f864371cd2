using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Numeric format strings for device variable values, as the pages, the report and the test
    /// calculation show them.
    /// </summary>
    public static class FormatHelper
    {
        /// <summary>
        /// Flow and energy rates keep six significant digits, as the G6Formatter does; the
        /// totalizer, pressures and temperatures show two decimals; anything else (no variable)
        /// keeps six significant digits.
        /// </summary>
        public static string GetDeviceVariableFormat(DeviceVariableCode? variable)
        {
            if (!variable.HasValue)
            {
                return "G6";
            }

            switch (variable.Value)
            {
                case DeviceVariableCode.DifferentialPressure:
                case DeviceVariableCode.AbsolutePressure:
                case DeviceVariableCode.GagePressure:
                case DeviceVariableCode.ProcessTemperature:
                case DeviceVariableCode.SensorModuleTemperature:
                case DeviceVariableCode.TotalizedFlow:
                    return "F2";
                default:
                    return "G6";
            }
        }
    }
}
