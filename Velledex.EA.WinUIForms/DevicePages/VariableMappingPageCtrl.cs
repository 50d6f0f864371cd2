using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.Communication;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages
{
// Page to configure Variable Mapping 
 
partial class VariableMappingPageCtrl : BasePageCtrl
{
	public VariableMappingPageCtrl(MainFrame
		owner)

		: base(owner)
	{
		InitializeComponent();
		InitializeBinding();
		ManualCtor();
	}

	void ManualCtor()
	{
		WireConditionals();
	}

	// wire determination of enablement, based upon existence
	// of previous selection and, after writing, device readout
	// of combo options.
	//
	void WireConditionals()
	{
		// Online, slots 2 to 4 are always enabled. Offline, each slot is enabled only while the
		// one before it has a value.
		VisibleChanged+= delegate(Object a, EventArgs e)
 		{
 		if (this.Visible)
      		{
			if (Device3051SMV.Instance.IsOnline)
			{
				varMap2VariableCombo.Enabled= true;
				varMap3VariableCombo.Enabled= true;
				varMap4VariableCombo.Enabled= true;
				}

            		else UpdateCombos();
      		}	
		};

		Device3051SMV.Instance.VarMapPrimary.PropertyChanged+= delegate(Object a, System.ComponentModel.PropertyChangedEventArgs e)
 		{
      		if (!Device3051SMV.Instance.IsOnline) UpdateCombos();
		};

		Device3051SMV.Instance.VarMap2.PropertyChanged+= delegate(Object a, System.ComponentModel.PropertyChangedEventArgs e)
 		{
      		if (!Device3051SMV.Instance.IsOnline) 
      		{
				// Slot 4 also needs slot 3 enabled, so clearing slot 2 disables both later slots
				// even when slot 3 still holds a value.
				varMap3VariableCombo.Enabled= (Device3051SMV.Instance.VarMap2.Value != null);
				varMap4VariableCombo.Enabled= ((Device3051SMV.Instance.VarMap3.Value != null) && varMap3VariableCombo.Enabled);
			}
		};

		Device3051SMV.Instance.VarMap3.PropertyChanged+= delegate(Object a, System.ComponentModel.PropertyChangedEventArgs e)
 		{
      		if (!Device3051SMV.Instance.IsOnline) 
      		{
				varMap4VariableCombo.Enabled= (Device3051SMV.Instance.VarMap3.Value != null);
			}
		};
	}

	void UpdateCombos()
	{
		varMap2VariableCombo.Enabled = (Device3051SMV.Instance.VarMapPrimary.Value != null);
		// Evaluated in order, so an empty earlier slot disables every slot after it.
		varMap3VariableCombo.Enabled = ((Device3051SMV.Instance.VarMap2.Value != null) && varMap2VariableCombo.Enabled);
		varMap4VariableCombo.Enabled = ((Device3051SMV.Instance.VarMap3.Value != null) && varMap3VariableCombo.Enabled);
	}

	protected override bool ApplyProperties()
	{
		// Cleared first, so that after this submit the error list holds only failures from this
		// call.
		SystemState.Instance.DeviceSvc.Errors.Clear();	// error list shows delta, from last submit
		List<IDeviceProperty> propertiesAll = ModifiedProperties;		// properties soon to be submitted
		string[] nameVarMap = { "VarMapPrimary", "VarMap2", "VarMap3", "VarMap4" };	// var mapping property names

		// find any modified variable mapping properties (out of propertiesAll)
		List<IDeviceProperty> propertiesModifiedVarMap = new List<IDeviceProperty>();
		foreach (IDeviceProperty p in propertiesAll)
		{
			for (int i = 0; (i < nameVarMap.Length); i++)
			{
				if (p.Name == nameVarMap[i]) propertiesModifiedVarMap.Add(p);
			}
		}

		// set all success flag
		bool allSuccess= true;		

		// we need special handling for var map changes, because of
		// the way the variable assignment service assumes what to do

		// skip all unless more than one var map property modified
		if (propertiesModifiedVarMap.Count > 1)
		{
			// remove var mapping properties from propertyList in preparation for submit
			foreach (IDeviceProperty p in propertiesModifiedVarMap)
			{
				// Only taken when two or more mapping slots changed. The four slots then go to the
				// device as one assignment and are dropped from the generic submit list, so they
				// are not written a second time one by one.
				propertiesAll.Remove(p);
			}

			// map members to indexes...and apply to device

			if ((SystemState.Instance.DeviceSvc != null) && (SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Disconnected)) { while
			(true) {
			try
			{			
				VariableAssignmentsCollection variableAssignments = new VariableAssignmentsCollection();

				// An empty slot keeps the variable the device has in it.
				// primary variable
				variableAssignments[(int)VariableAssignment.PrimaryVariable] =

					(DeviceVariableCode)(Device3051SMV.Instance.VarMapPrimary.Value ?? SystemState.Instance.DeviceSvc.VariableAssignments[(int)VariableAssignment.PrimaryVariable]);

				// 2nd
				variableAssignments[(int)VariableAssignment.SecondaryVariable] =

					(DeviceVariableCode)(Device3051SMV.Instance.VarMap2.Value ?? SystemState.Instance.DeviceSvc.VariableAssignments[(int)VariableAssignment.SecondaryVariable]);

				// 3rd
				variableAssignments[(int)VariableAssignment.TertiaryVariable] =

					(DeviceVariableCode)(Device3051SMV.Instance.VarMap3.Value ?? SystemState.Instance.DeviceSvc.VariableAssignments[(int)VariableAssignment.TertiaryVariable]);

				// quaternary
				variableAssignments[(int)VariableAssignment.QuaternaryVariable] =

					(DeviceVariableCode)(Device3051SMV.Instance.VarMap4.Value ?? SystemState.Instance.DeviceSvc.VariableAssignments[(int)VariableAssignment.QuaternaryVariable]);

				// assign
				SystemState.Instance.DeviceSvc.VariableAssignments = variableAssignments;
			}

			catch (CommunicationException ce)
			{
				// Only transport errors reach the dialog. Cancel takes the device offline and
				// returns at once, with no other property applied. Retry goes round the loop
				// again. Any other answer or error falls through, is recorded, and ends the loop.
				if (ce.IsCommunicationError)
				{
					DialogResult res= ErrorDialog.DeviceNotRespond(this, ce);
					if (res == DialogResult.Cancel)
					{	
						owner.controller.SetOffline();
						return false;
					}
		
					if (res == DialogResult.Retry) continue;
				}

				// store error, to show failure
				SystemState.Instance.DeviceSvc.Errors.Add(ce);
				allSuccess = false;
			}

			// Ends the loop after success or a recorded failure; only an explicit Retry skips this
			// break.
			break;
		}			

			// var mapping assigned OK (if no submit failures above) -- read range values if we remapped;
			// failures to read them are ignored here
			if (allSuccess)
			{
				// Range and sensor-limit readback runs only when the primary slot was among the
				// edits. A read failure is swallowed so the values already stored stay as they
				// were.
				if (Device3051SMV.Instance.VarMapPrimary.Changed) 
				{
					try
					{
						// UPPER RANGE VALUE property, LOWER RANGE VALUE property
						RangeValues ranges= SystemState.Instance.DeviceSvc.PrimaryVariableRanges;
						Device3051SMV.Instance.AnalogOutputUpperRange.Set(ranges.MaximumValue);
						Device3051SMV.Instance.AnalogOutputLowerRange.Set(ranges.MinimumValue);
					}
					catch(CommunicationException) 
					{
					}

					try
					{
						// UPPER SENSOR LIMIT, LOWER SENSOR LIMIT, MINIMUM SPAN
						VariableInformation vi= SystemState.Instance.DeviceSvc.GetPrimaryVariableInformation();
						Device3051SMV.Instance.VarMapPrimaryUSL.Set(vi.UpperSensorLimit);
						Device3051SMV.Instance.VarMapPrimaryLSL.Set(vi.LowerSensorLimit);
						Device3051SMV.Instance.VarMapPrimaryMinimumSpan.Set(vi.MinimumSpan);
					}
					catch(CommunicationException) 
					{
					}
				}

				// submit var mapping props
				foreach (IDeviceProperty p in propertiesModifiedVarMap)
					p.Submit();

				// read var asignments, to update var map properties
				try
				{
					// Reading the assignments back makes the four slots hold what the device
					// actually accepted, which can differ from what was sent.
					VariableAssignmentsCollection vac= SystemState.Instance.DeviceSvc.VariableAssignments;

					Device3051SMV.Instance.VarMapPrimary.Set(vac[(int)VariableAssignment.PrimaryVariable]);
					Device3051SMV.Instance.VarMap2.Set(vac[(int)VariableAssignment.SecondaryVariable]);
					Device3051SMV.Instance.VarMap3.Set(vac[(int)VariableAssignment.TertiaryVariable]);
					Device3051SMV.Instance.VarMap4.Set(vac[(int)VariableAssignment.QuaternaryVariable]);
				}

				catch (CommunicationException)
				{
				}
			}
			}
			else propertiesAll.AddRange(propertiesModifiedVarMap);
		}

		// try to apply properties that made it this far, regardless of var map failures
		bool rv= ApplyPropertyList(propertiesAll);
		// The other properties are applied even when the mapping failed. The call then returns
		// false if either part failed.
		if (!rv) allSuccess = false;

		// return success: true (or false, if ANYTHING failed)
		return allSuccess;
	}
}
}
