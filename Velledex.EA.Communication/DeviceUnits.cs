/*
 * Holds the engineering units chosen for one device's nine measured and computed values, with US
 * customary defaults set at construction. Each setter except fluid density pushes a changed unit
 * to the attached HART device when one is connected, and then resets the device information.
 * Without an attached, connected device logic object, setters only change the local value.
 * SetLogic must be called before setters can reach a device. CopyTo, Equals and GetHashCode treat
 * the nine units as the object's whole value.
 */
namespace Velledex.EA.Communication
{
	public class DeviceUnits
	{
		/// <summary>
		/// Null until SetLogic is called; while null, every setter skips the device write and only
		/// updates the local field.
		/// </summary>
		private Smv3051HartDeviceLogic logic;
		private EA.Entities.MassFlowUnit flowRateUnits;
		private EA.Entities.MassUnit flowTotalUnits;
		private EA.Entities.EnergyFlowUnit energyRateUnits;
		private EA.Entities.DensityUnit fluidDensityUnits;
		private EA.Entities.PressureUnit differentialPressureUnits;
		private EA.Entities.PressureUnit absolutePressureUnits;
		private EA.Entities.PressureUnit gaugePressureUnits;
		private EA.Entities.TemperatureUnit processTemperatureUnits;
		private EA.Entities.TemperatureUnit sensorTemperatureUnits;
		
		public DeviceUnits() {
			Init();
		}

		/// <summary>
		/// Gauge pressure takes the absolute pressure unit, and sensor temperature takes the
		/// process temperature unit, at this moment only. They are enum copies, so setting one pair
		/// member later leaves the other unchanged.
		/// </summary>
		private void Init() {
			flowRateUnits = EA.Entities.MassFlowUnit.PER_HOUR_POUNDS;
			flowTotalUnits = EA.Entities.MassUnit.POUNDS;
			energyRateUnits = EA.Entities.EnergyFlowUnit.PER_HOUR_BTU;
			fluidDensityUnits = EA.Entities.DensityUnit.PER_CUBIC_FOOT_POUNDS;
			differentialPressureUnits = EA.Entities.PressureUnit.PSI;
			absolutePressureUnits = EA.Entities.PressureUnit.PSI;
			gaugePressureUnits = absolutePressureUnits;
			processTemperatureUnits = EA.Entities.TemperatureUnit.FAHRENHEIT;
			sensorTemperatureUnits = processTemperatureUnits;
		}

		public EA.Entities.MassFlowUnit FlowRateUnits {
			get { return flowRateUnits; }
			set {
				// An equal value returns early, so reassigning the current unit sends nothing to
				// the device. The pattern repeated by later setters is: write the device unit,
				// reset device information, then store the field. If SetDeviceVariableUnits
				// throws, the field keeps its old unit.
				if (FlowRateUnits != value)
				{
					// Both checks are needed: a detached object or a disconnected device gets only
					// the local update, with no HART traffic.
					if(logic != null && logic.Connection == EA.Entities.ConnectionStatus.CONNECTED) {
						EA.Entities.UnitsCode c = new EA.Entities.UnitsCode();
						c.MassFlowUnits = value;
						// A UnitsCode carries one unit kind; only the mass flow member is filled
						// here, matching the FLOW device variable.
						logic.Hart.SetDeviceVariableUnits(EA.Entities.DeviceVariableCode.FLOW, c);
				
						logic.ResetDeviceInformation();
					}
					
					flowRateUnits = value;
				}
			}
		}
		
		public EA.Entities.MassUnit FlowTotalUnits {
			get { return flowTotalUnits; }
			set {
				if (FlowTotalUnits != value)
				{
					if(logic != null && logic.Connection == EA.Entities.ConnectionStatus.CONNECTED) {
						EA.Entities.UnitsCode c = new EA.Entities.UnitsCode();
						c.MassUnits = value;
						logic.Hart.SetDeviceVariableUnits(EA.Entities.DeviceVariableCode.TOTALIZER, c);
				
						logic.ResetDeviceInformation();
					}
					
					flowTotalUnits = value;
				}
			}
		}

		public EA.Entities.EnergyFlowUnit EnergyRateUnits {
			get { return energyRateUnits; }
			set {
				if (EnergyRateUnits != value)
				{
					if(logic != null && logic.Connection == EA.Entities.ConnectionStatus.CONNECTED) {
						EA.Entities.UnitsCode c = new EA.Entities.UnitsCode();
						c.EnergyFlowUnits = value;
						logic.Hart.SetDeviceVariableUnits(EA.Entities.DeviceVariableCode.HEAT_FLOW, c);
				
						logic.ResetDeviceInformation();
					}
					
					energyRateUnits = value;
				}
			}
		}

		/// <summary>
		/// No device variable is written for density, so this unit is only stored locally even when
		/// connected.
		/// </summary>
		public EA.Entities.DensityUnit FluidDensityUnits {
			get { return fluidDensityUnits; }
			set {
				if (FluidDensityUnits != value)
				{
					fluidDensityUnits = value;
				}
			}
		}

		public EA.Entities.PressureUnit DifferentialPressureUnits {
			get { return differentialPressureUnits; }
			set {
				if (DifferentialPressureUnits != value)
				{
					if(logic != null && logic.Connection == EA.Entities.ConnectionStatus.CONNECTED) {
						EA.Entities.UnitsCode c = new EA.Entities.UnitsCode();
						c.PressureUnits = value;
						// Differential, absolute and gauge pressure share the PressureUnits member
						// but target different device variables (DP, STATIC, GAUGE), so each is
						// set separately.
						logic.Hart.SetDeviceVariableUnits(EA.Entities.DeviceVariableCode.DP, c);
				
						logic.ResetDeviceInformation();
					}
					
					differentialPressureUnits = value;
				}
			}
		}

		public EA.Entities.PressureUnit AbsolutePressureUnits {
			get { return absolutePressureUnits; }
			set {
				if (AbsolutePressureUnits != value)
				{
					if(logic != null && logic.Connection == EA.Entities.ConnectionStatus.CONNECTED) {
						EA.Entities.UnitsCode c = new EA.Entities.UnitsCode();
						c.PressureUnits = value;
						logic.Hart.SetDeviceVariableUnits(EA.Entities.DeviceVariableCode.STATIC, c);
				
						logic.ResetDeviceInformation();
					}
					
					absolutePressureUnits = value;
				}
			}
		}

		public EA.Entities.PressureUnit GaugePressureUnits {
			get { return gaugePressureUnits; }
			set {
				if (GaugePressureUnits != value)
				{
					if(logic != null && logic.Connection == EA.Entities.ConnectionStatus.CONNECTED) {
						EA.Entities.UnitsCode c = new EA.Entities.UnitsCode();
						c.PressureUnits = value;
						logic.Hart.SetDeviceVariableUnits(EA.Entities.DeviceVariableCode.GAUGE, c);
				
						logic.ResetDeviceInformation();
					}
					
					gaugePressureUnits = value;
				}
			}
		}

		public EA.Entities.TemperatureUnit ProcessTemperatureUnits {
			get { return processTemperatureUnits; }
			set {
				if (ProcessTemperatureUnits != value)
				{
					if(logic != null && logic.Connection == EA.Entities.ConnectionStatus.CONNECTED) {
						EA.Entities.UnitsCode c = new EA.Entities.UnitsCode();
						c.TemperatureUnits = value;
						logic.Hart.SetDeviceVariableUnits(EA.Entities.DeviceVariableCode.GAS_TEMP, c);
				
						logic.ResetDeviceInformation();
					}
					
					processTemperatureUnits = value;
				}
			}
		}

		public EA.Entities.TemperatureUnit SensorTemperatureUnits {
			get { return sensorTemperatureUnits; }
			set {
				if (SensorTemperatureUnits != value)
				{
					if(logic != null && logic.Connection == EA.Entities.ConnectionStatus.CONNECTED) {
						EA.Entities.UnitsCode c = new EA.Entities.UnitsCode();
						c.TemperatureUnits = value;
						logic.Hart.SetDeviceVariableUnits(EA.Entities.DeviceVariableCode.MODULE_TEMP, c);
				
						logic.ResetDeviceInformation();
					}
					
					sensorTemperatureUnits = value;
				}
			}
		}

		/// <summary>
		/// Assignment goes through the target's setters. If the target has connected logic, each
		/// differing unit is written to its device and triggers a reset, in the order listed. A
		/// null target does nothing.
		/// </summary>
		public void CopyTo(DeviceUnits units) {
			if(units != null) {
				units.AbsolutePressureUnits = AbsolutePressureUnits;
				units.DifferentialPressureUnits = DifferentialPressureUnits;
				units.EnergyRateUnits = EnergyRateUnits;
				units.FlowRateUnits = FlowRateUnits;
				units.FlowTotalUnits = FlowTotalUnits;
				units.FluidDensityUnits = FluidDensityUnits;
				units.GaugePressureUnits = GaugePressureUnits;
				units.ProcessTemperatureUnits = ProcessTemperatureUnits;
				units.SensorTemperatureUnits = SensorTemperatureUnits;
			}
		}
		
		/// <summary>
		/// Passing null detaches the device, returning setters to local-only updates.
		/// </summary>
		internal void SetLogic(Smv3051HartDeviceLogic devLogic) {
			logic = devLogic;
		}

		/// <summary>
		/// Weights 1 to 9 make swapped values between fields usually give different hashes. For
		/// example, if every unit casts to 0 except flowRateUnits at 1, the result is 4.
		/// </summary>
		public override int GetHashCode() {
			return (int) absolutePressureUnits +
				   	2 * (int) differentialPressureUnits +
				   	3 * (int) energyRateUnits +
				   	4 * (int) flowRateUnits +
				    5 * (int) flowTotalUnits +
					6 * (int) fluidDensityUnits +
					7 * (int) gaugePressureUnits +
					8 * (int) processTemperatureUnits +
					9 * (int) sensorTemperatureUnits;
		}

		/// <summary>
		/// Compares only the nine units through their getters; the attached logic is ignored, so
		/// objects linked to different devices can still be equal. The exact runtime type must
		/// match, so a subclass instance never equals a base instance.
		/// </summary>
		public override bool Equals(object obj) {
			if (this == obj)
				return true;

			if (obj == null)
				return false;

			if (GetType() != obj.GetType())
				return false;

			DeviceUnits other = (DeviceUnits) obj;
            return (other.AbsolutePressureUnits == AbsolutePressureUnits &&
        		other.DifferentialPressureUnits == DifferentialPressureUnits &&
        	    other.EnergyRateUnits == EnergyRateUnits &&
        	    other.FlowRateUnits == FlowRateUnits &&
        	    other.FlowTotalUnits == FlowTotalUnits &&
        	    other.FluidDensityUnits == FluidDensityUnits &&
        	    other.GaugePressureUnits == GaugePressureUnits &&
        	    other.ProcessTemperatureUnits == ProcessTemperatureUnits &&
        	    other.SensorTemperatureUnits == SensorTemperatureUnits);
		}
	}
}
