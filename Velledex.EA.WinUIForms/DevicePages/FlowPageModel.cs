/*
 * Exposes device data to a flow page's view. Each property passes straight through to the
 * Device3051SMV singleton, or, for the two unit lists, to the DeviceGuiHelpers singleton. Nothing
 * is cached: every getter reads the singleton again, so the view always gets the current
 * DeviceProperty objects and list instances.
 */
using Velledex.EA.Entities;
using System.ComponentModel;

namespace Velledex.EA.WinUIForms.DevicePages
{
    class FlowPageModel
    {
        /// <summary>
        /// The model holds no state of its own, so the constructor has nothing to set up and every
        /// instance shows the same device.
        /// </summary>
        public FlowPageModel()
        {
        }

        #region Properties exposed to view

        /// <summary>
        /// Returns a plain bool rather than a DeviceProperty, so the view gets a snapshot of
        /// IsOnline at the moment of reading.
        /// </summary>
        public bool DeviceStatus { get { return Device3051SMV.Instance.IsOnline; } }
        public DeviceProperty<string> Tag { get { return Device3051SMV.Instance.Tag; } }
        public DeviceProperty<string> LongTag { get { return Device3051SMV.Instance.LongTag; } }
        public DeviceProperty<FlowOutput?> FlowRateOutput { get { return Device3051SMV.Instance.FlowRateOutput; } }
        public DeviceProperty<double?> FlowRateValue { get { return Device3051SMV.Instance.FlowRateValue; } }
        public DeviceProperty<double?> FlowRateDamping { get { return Device3051SMV.Instance.FlowRateDamping; } }
        public DeviceProperty<int> FlowRateUnitCode { get { return Device3051SMV.Instance.FlowRateUnitCode; } }
        /// <summary>
        /// The unit choices come from the GUI helper singleton, not from the device; each
        /// BindingList pairs a string with an int.
        /// </summary>
        public BindingList<Pair<string, int>> FlowRateExUnits { get { return DeviceGuiHelpers.Instance.FlowRateExUnits; } }
        public DeviceProperty<string> FlowRateCustomUnitLabel { get { return Device3051SMV.Instance.FlowRateCustomUnitLabel; } }
        public BindingList<Pair<string, int>> FlowRateCustomUnits { get { return DeviceGuiHelpers.Instance.FlowRateCustomUnits; } }
        public DeviceProperty<int?> FlowRateCustomUnitCode { get { return Device3051SMV.Instance.FlowRateCustomUnitCode; } }
        public DeviceProperty<double?> FlowRateCustomFactor { get { return Device3051SMV.Instance.FlowRateCustomFactor; } }
        public DeviceProperty<double?> DiffPressLowCutoff { get { return Device3051SMV.Instance.DiffPressLowCutoff; } }
        public DeviceProperty<PressureUnit?> DiffPressUnitCode { get { return Device3051SMV.Instance.DiffPressUnitCode; } }
        public DeviceProperty<double?> FlowRateUSL { get { return Device3051SMV.Instance.FlowRateUSL; } }
        public DeviceProperty<double?> FlowRateLSL { get { return Device3051SMV.Instance.FlowRateLSL; } }
        public DeviceProperty<double?> FlowRateMinimumSpan { get { return Device3051SMV.Instance.FlowRateMinimumSpan; } }
        #endregion
   }
}
