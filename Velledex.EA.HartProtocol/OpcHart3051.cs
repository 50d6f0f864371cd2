/*
 * Adapts Hart3051 to an OpcVariablesHart source built from the device string given to the
 * constructor. Its HartDriver is handed to the inherited modem, so frames the base class sends
 * travel through the same driver. Most overrides forward directly to opcVariables. Both Connect
 * overloads open through opcVariables and then read UniqueIdentifier. The overload that takes a
 * port name also configures the driver with the master role and request preamble size.
 */
using System;
using Velledex.EA.Entities;
using Velledex.EA.Utils;

namespace Velledex.EA.HartProtocol
{
    public sealed class OpcHart3051 : Hart3051
    {
        /// <summary>
        /// One instance for the object's lifetime; every override here reads or writes through it.
        /// </summary>
        private readonly OpcVariablesHart opcVariables;

        public OpcHart3051(string amsDevice) 
        {
            this.opcVariables = new OpcVariablesHart(amsDevice);
            // Without this assignment the modem's driver calls would have no driver to use.
            modem.HartDriver = opcVariables.HartDriver;
        }

        /// <summary>
        /// The flag is stored in opcVariables, not in this class.
        /// </summary>
        public override bool Emulation
        {
            get
            {
                return this.opcVariables.Emulation;
            }

            set
            {
                this.opcVariables.Emulation = value;
            }
        }

        /// <summary>
        /// Read-only here; the address always comes from opcVariables.
        /// </summary>
        public override byte PollingAddress
        {
            get { return this.opcVariables.PollingAddress; }
        }
                
        public override ModeSelect LoopCurrentSignalingState 
        {
            get { return this.opcVariables.LoopCurrentSignalingState; }
            set { this.opcVariables.LoopCurrentSignalingState = value; }
        }

        public override StatusCodes DeviceStatus 
        {
            get { return this.opcVariables.DeviceStatus; }
        }

        public override void Connect()
        {
            opcVariables.Connect();

            // The value is discarded, so only what the UniqueIdentifier getter does on read
            // matters here.
            var up = UniqueIdentifier;
        }
        
        public override void Connect(string hartPortName)
        {
            // Unlike the parameterless Connect, this overload also configures the driver after
            // opening.
            opcVariables.Connect(hartPortName);

            Logger.WriteInfo("hart_configure", "Configuring port");
            // Uses the driver assigned in the constructor, with the role and preamble size this
            // instance exposes.
            modem.HartDriver.HartConfigure(this.PrimaryMaster, (ushort)this.RequestPreambleSize);

            var up = UniqueIdentifier;
        }

        public override void Disconnect()
        {
            // Only opcVariables is closed; the modem's own Disconnect is not called.
            opcVariables.Disconnect();
        }

        public override void GetDeviceVariableInformation(DeviceVariableCode deviceVariable
            , out int sensorSerialNumber
            , ref UnitsCode spanUnits
            , out float upperSensorLimit
            , out float lowerSensorLimit
            , out float dampingValue
            , out float minimumSpan
            , out short deviceVariableClassification)
        {
            // spanUnits is passed by ref, so the caller's value goes in and may come back
            // replaced.
            opcVariables.GetDeviceVariableInformation(deviceVariable
            , out sensorSerialNumber
            , ref spanUnits
            , out upperSensorLimit
            , out lowerSensorLimit
            , out dampingValue
            , out minimumSpan
            , out deviceVariableClassification);
        }

        public override DateTime? GetTagDescriptorAndDate(out string tag, out string descriptor) 
        {
            // The nullable date is returned exactly as opcVariables supplies it.
            return opcVariables.GetTagDescriptorAndDate(out tag, out descriptor);
        }

        public override void GetFixedProcessTemperatureInformation(   
            out FixedTemperatureMode temperatureMode
            , out TemperatureUnit temperatureUnits
            , out float fixedTemperature) 
        {
            // All three values are assigned by opcVariables.
            opcVariables.GetFixedProcessTemperatureInformation(out temperatureMode, out temperatureUnits, out fixedTemperature);

        }

        public override void GetFlowIntermediateValues(
            out float gasExpansionFactor
            , out float reynoldsNumber
            , out float thermalExpansionEffects
            , out float density
            , out float dischargeCoefficient
            , out float viscosity
            , out float enthalpy)
        {
            // Each out value comes straight from opcVariables, with no conversion here.
            opcVariables.GetFlowIntermediateValues(out gasExpansionFactor, out reynoldsNumber, out thermalExpansionEffects, out density, out dischargeCoefficient, out viscosity, out enthalpy);
        }
        public override void GetStaticData(
        out FlangeTypeCode flangeType
        , out FlangeMaterialCode flangeMaterial
        , out ORingMaterialCode oRingMaterial
        , out DrainVentMaterialCode drainVentMaterial
        , out RemSealTypeCode remoteSealType
        , out RemSealFillFluidCode remoteSealFillFluid
        , out RemSealIsoMatCode remoteSealIsolatorMaterial
        , out short numberRemoteSeal
        , out short moduleFillFluid
        , out short moduleIsolatorMaterial
        , out short moduleType
        , out short dpSensorRange
        , out short spSensorRange
        , out short moduleConfigurationType
        , out PressCalibrationTypeCode dpSensorCalibrationType
        , out PressCalibrationTypeCode spSensorCalibrationType
        , out StatusOptions status)
        {
            // All seventeen out values are filled by opcVariables in the same order.
            opcVariables.GetStaticData(
            out flangeType
            , out flangeMaterial
            , out oRingMaterial
            , out drainVentMaterial
            , out remoteSealType
            , out remoteSealFillFluid
            , out remoteSealIsolatorMaterial
            , out numberRemoteSeal
            , out moduleFillFluid
            , out moduleIsolatorMaterial
            , out moduleType
            , out dpSensorRange
            , out spSensorRange
            , out moduleConfigurationType
            , out dpSensorCalibrationType
            , out spSensorCalibrationType
            , out status);
        }
        public override void GetFlowOutputConfiguration(
        out FlowOutput flowOutput
        , out PressureUnit lowFlowCutoffUnits
        , out float lowFlowCutoffPoint)
        {
            // Forwarded unchanged; no unit conversion happens here.
            opcVariables.GetFlowOutputConfiguration(out flowOutput, out lowFlowCutoffUnits, out lowFlowCutoffPoint);
        }
    }
}
