/*
 * Extends FlowConfigData so that each of nine overridden flow properties records, in a matching
 * flag, whether its setter has been called. The getters pass straight through to the base class,
 * and the setters write the base value first and then raise the flag. IsFullWrited combines all
 * nine flags to tell whether every one of these properties has been assigned.
 */
using Velledex.EA.Entities;

namespace Velledex.EA.Communication
{
	public class FlowConfigurationData : FlowConfigData
	{
		#region Public properties

		/// <summary>
		/// Flags start false and only a setter makes them true; assigning a value equal to the
		/// current one, including the default, still counts as set.
		/// </summary>
		public override FlowSpSensorRequired SpSensorRequired 
		{ 
			get { return base.SpSensorRequired; }  
			set
			{
				base.SpSensorRequired = value;
				SpSensorRequiredSet = true;
			} 
		}
		internal bool SpSensorRequiredSet { get; private set; }
		
		public override EnergyFlowAllow EnergyFlowAllowed
		{
			get { return base.EnergyFlowAllowed; }
			set
			{
				base.EnergyFlowAllowed = value;
				EnergyFlowAllowedSet = true;
			}
		}
		internal bool EnergyFlowAllowedSet { get; private set; }


		public override float MassFlowUpperSensorLimit 
		{ 
			get { return base.MassFlowUpperSensorLimit; } 
			set 
			{ 
				base.MassFlowUpperSensorLimit = value;
				MassFlowUpperSensorLimitSet = true;
			} 
		}
		/// <summary>
		/// Unlike the other flags its setter is not private, so other code in this assembly can
		/// clear it without touching the property value.
		/// </summary>
		internal bool MassFlowUpperSensorLimitSet { get; set; }

		public override float VolumeFlowUpperSensorLimit 
		{ 
			get { return base.VolumeFlowUpperSensorLimit; } 
			set 
			{ 
				base.VolumeFlowUpperSensorLimit = value;
				VolumeFlowUpperSensorLimitSet = true;
			} 
		}
		internal bool VolumeFlowUpperSensorLimitSet { get; private set; }

		public override float EnergyFlowUpperSensorLimit 
		{ 
			get { return base.EnergyFlowUpperSensorLimit; } 
			set 
			{ 
				base.EnergyFlowUpperSensorLimit = value;
				EnergyFlowUpperSensorLimitSet = true;
			} 
		}
		internal bool EnergyFlowUpperSensorLimitSet { get; private set; }

		public override float ReferenceDensity 
		{ 
			get { return base.ReferenceDensity; } 
			set 
			{ 
				base.ReferenceDensity = value;
				ReferenceDensitySet = true;
			} 
		}
		internal bool ReferenceDensitySet { get; private set; }

		public override float NominalAbsolutePressure 
		{ 
			get { return base.NominalAbsolutePressure; } 
			set 
			{ 
				base.NominalAbsolutePressure = value;
				NominalAbsolutePressureSet = true;
			} 
		}

		internal bool NominalAbsolutePressureSet { get; private set; }
		
		public override float FlowMinimumRangeSpan 
		{ 
			get { return base.FlowMinimumRangeSpan; } 
			set 
			{ 
				base.FlowMinimumRangeSpan = value;
				FlowMinimumRangeSpanSet = true;
			} 
		}
		internal bool FlowMinimumRangeSpanSet { get; private set; }

		public override float EnergyFlowMinimumRangeSpan 
		{ 
			get { return base.EnergyFlowMinimumRangeSpan; } 
			set 
			{ 
				base.EnergyFlowMinimumRangeSpan = value;
				EnergyFlowMinimumRangeSpanSet = true;
			} 
		}
		internal bool EnergyFlowMinimumRangeSpanSet { get; private set; }

		/// <summary>
		/// True only after all nine setters have run at least once, so setting eight of them leaves
		/// it false. This class never clears a flag, but MassFlowUpperSensorLimitSet can be reset
		/// from elsewhere in the assembly.
		/// </summary>
		public bool IsFullWrited
		{
			get
			{
				return
					SpSensorRequiredSet && EnergyFlowAllowedSet && MassFlowUpperSensorLimitSet &&
					VolumeFlowUpperSensorLimitSet && EnergyFlowUpperSensorLimitSet && ReferenceDensitySet &&
					NominalAbsolutePressureSet && FlowMinimumRangeSpanSet && EnergyFlowMinimumRangeSpanSet;
			}
		}
		#endregion
	}
}
