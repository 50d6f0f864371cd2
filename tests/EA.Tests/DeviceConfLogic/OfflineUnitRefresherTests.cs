using Velledex.EA.DeviceConfLogic;
using Velledex.EA.Entities;
using Xunit;

namespace EA.Tests.DeviceConfLogic
{
    /// <summary>
    /// Offline: a unit changed on a device page converts the values that depend on it, so the
    /// configuration kept for the .smv file or Send To stays the same quantity.
    /// </summary>
    [Collection("Transmitter")]
    public class OfflineUnitRefresherTests
    {
        [Fact]
        public void ChangingThePressureUnitOfflineConvertsTheDependentValues()
        {
            var device = Device3051SMV.Instance;
            device.IsOnline = false;
            device.DiffPressUnitCode.Value = PressureUnit.InH2OAt68F;
            device.DiffPressUSL.Value = 250.0;
            // The program's refresher, which SystemState holds (a second one would convert the values twice).
            Assert.NotNull(Velledex.EA.WinUIForms.SystemState.Instance);

            device.DiffPressUnitCode.Value = PressureUnit.KiloPascals;

            // 1 inH2O at 68 degF = 248.64 Pa, so 250 inH2O = 62.16 kPa.
            Assert.Equal(62.16, device.DiffPressUSL.Value.Value, 2);
            Assert.Equal(PressureUnit.KiloPascals, device.DiffPressLowCutoffUnitCode.Value);
        }

        [Fact]
        public void LeavingAPredefinedFlowUnitOfflineConvertsFromThatUnit()
        {
            var device = Device3051SMV.Instance;
            device.IsOnline = false;
            Assert.NotNull(Velledex.EA.WinUIForms.SystemState.Instance);
            int? code = device.FlowRateCustomUnitCode.Value;
            double? factor = device.FlowRateCustomFactor.Value;
            // 275 is the flow unit list's m3/d: m3/h (19) with the factor 1/24, as the flow page sets it.
            device.FlowRateUnitCode.Value = 19;
            device.FlowRateCustomUnitCode.Value = 19;
            device.FlowRateCustomFactor.Value = 1 / 24.0;
            device.FlowRateUnitCode.Value = 275;
            device.FlowRateUSL.Value = 2400.0;

            device.FlowRateUnitCode.Value = 19;

            Assert.Equal(100, device.FlowRateUSL.Value.Value, 3);
            device.FlowRateCustomUnitCode.Value = code;
            device.FlowRateCustomFactor.Value = factor;
        }

        [Fact]
        public void ChangingTheTotalizerUnitOfflineConvertsItsValuesWhileTheFlowUnitIsPredefined()
        {
            var device = Device3051SMV.Instance;
            device.IsOnline = false;
            Assert.NotNull(Velledex.EA.WinUIForms.SystemState.Instance);
            int flowUnit = device.FlowRateUnitCode.Value;
            device.FlowRateUnitCode.Value = 275;
            device.TotalizerUnitCode.Value = UnitCodes.VolumeGal;
            device.TotalizerUSL.Value = 7.48052;

            device.TotalizerUnitCode.Value = UnitCodes.VolumeLiters;

            // 7.48052 gal = 1 ft3 = 28.31685 L.
            Assert.Equal(28.31685, device.TotalizerUSL.Value.Value, 3);
            device.FlowRateUnitCode.Value = flowUnit;
        }
    }
}
