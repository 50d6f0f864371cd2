/*
 * Binds the Device3051SMV singleton's flow rate, energy rate, differential pressure and static
 * pressure values to the user interface. Handlers subscribe to the device properties'
 * PropertyChanged events and raise the matching OnPropertyChanged ids, so bound controls read the
 * getters again. Unit getters show a code's OldValue while the device is online and its Value
 * while offline, and look the code up in a unit map. Unit lists are BindingLists filled from
 * enums; entries whose text is the custom-unit resource either take the device's custom label or
 * are removed. Status changes also refresh each variable-map status slot that holds the same
 * variable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms.DevicePages
{
	public partial class DeviceGuiHelpers : INotifyPropertyChanged
	{
		#region Flow Rate Element GUI Bindings

		/// <summary>
		/// Wires the flow rate handlers. All of them read Device3051SMV.Instance when they run, so
		/// they see its current values, not values captured at subscription time.
		/// </summary>
		private void DevicePropertyChanged_FlowRate()
		{
			Device3051SMV.Instance.FlowRateUnitCode.PropertyChanged += (a, e) => OnPropertyChanged(IdFlowRateUnit);
			// A change of mass or volumetric output changes which enum the unit lists come from.
			// The lists are rebuilt first, and then both indicator LEDs are told to redraw.
			Device3051SMV.Instance.FlowRateOutput.PropertyChanged += (a, e) =>
			{
				InitFlowRate();
				OnPropertyChanged(IdFlowRateIsMass);
				OnPropertyChanged(IdFlowRateIsVolumetric);
			};
			// The flow rate status can also appear in any of the four variable-map slots. A slot's
			// status is re-raised only when that slot is currently mapped to flow rate.
			Device3051SMV.Instance.FlowRateStatusCode.PropertyChanged += (a, e) =>
			{
				OnPropertyChanged(IdFlowRateStatus);
				if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.FlowRate)
					OnPropertyChanged(IdVarMapPrimaryStatus);
				if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.FlowRate)
					OnPropertyChanged(IdVarMap2Status);
				if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.FlowRate)
					OnPropertyChanged(IdVarMap3Status);
				if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.FlowRate)
					OnPropertyChanged(IdVarMap4Status);
			};
			Device3051SMV.Instance.FlowRateCustomUnitLabel.PropertyChanged += OnFlowRateCustomUnitLabelPropertyChanged;
		}

		private void OnFlowRateCustomUnitLabelPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// Reacts only when the label's OldValue changes, or when its Value changes while
			// offline. This matches which of the two the FlowRateUnit getter reads in each state.
			if (args.PropertyName == DeviceProperty<string>.IdOldValue || (!Device3051SMV.Instance.IsOnline && args.PropertyName == DeviceProperty<string>.IdChanged))
			{
				// Unit codes up to 255 go through the full InitFlowRate rebuild and return at
				// once. Any larger code takes the manual rebuild below, where the extended lists
				// get extra entries.
				if (Device3051SMV.Instance.FlowRateUnitCode.Value <= byte.MaxValue)
				{
					InitFlowRate();
					OnPropertyChanged(IdFlowRateUnit);
					return;
				}

				FlowOutput? flowOutput = Device3051SMV.Instance.FlowRateOutput.Value;
				// A missing output value is handled like mass output, so the lists are never left
				// unfilled just because the output type is unknown.
				if (!flowOutput.HasValue || flowOutput == FlowOutput.Mass)
				{
					EnumToListOfPairsInt(typeof(MassFlowUnit), flowRateUnitMap, flowRateUnits, new int[] { (int)UnitCode.Undefined });
					EnumToListOfPairsInt(typeof(MassFlowUnit), flowRateUnitMap, flowRateExUnits, new int[] { (int)UnitCode.Undefined });
					// The extra mass units of InitFlowRate go back on, so the active one stays listed.
					flowRateExUnits.Add(new Pair<string, int>("MMCFD", 379));
					flowRateExUnits.Add(new Pair<string, int>("NM3/D", 377));
					flowRateExUnits.Add(new Pair<string, int>("NM3/M", 633));
					flowRateExUnits.Add(new Pair<string, int>("STOND", 339));
					flowRateExUnits.Add(new Pair<string, int>("STONH", 338));
					flowRateExUnits.Add(new Pair<string, int>("SCFD", 635));
					flowRateExUnits.Add(new Pair<string, int>("SCFH", 1147));
					flowRateExUnits.Add(new Pair<string, int>("SCFS", 2171));
					flowRateExUnits.Add(new Pair<string, int>("SM3/D", 496));
					flowRateExUnits.Add(new Pair<string, int>("KLB/H", 594));
					flowRateExUnits.Add(new Pair<string, int>("MSCFD", 4219));
					flowRateExUnits.Add(new Pair<string, int>("MSCFH", 8315));
					// Puts an entry carrying the device's custom label and the RawCustom code into
					// the extended list. The insertion index is computed from the count of
					// flowRateUnits, not from the count of flowRateExUnits.
					flowRateExUnits.Insert(flowRateUnits.Count - 2, new Pair<string, int>(Device3051SMV.Instance.FlowRateCustomUnitLabel.Value, (int)UnitCode.RawCustom));
					// The custom-unit list leaves out Undefined and both custom codes, so it
					// offers only real mass units.
					EnumToListOfPairsInt(typeof(MassFlowUnit), flowRateUnitMap, flowRateCustomUnits, new int[] { (int)UnitCode.Undefined, (int)UnitCode.RawCustom, (int)UnitCode.FlowCustom });
				}
				else if (flowOutput == FlowOutput.Volumetric)
				{
					EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateUnits, new int[] { (int)UnitCode.Undefined });
					EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateExUnits, new int[] { (int)UnitCode.Undefined });
					EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateCustomUnits,
						new int[] { (int)UnitCode.Undefined, (int)UnitCode.RawCustom, (int)UnitCode.FlowCustom });

					// The volumetric extended list gets these extra entries on top of the
					// VolumeFlowUnit values. Their codes come from AdditionalVolumeFlowUnitCode.
					flowRateExUnits.Add(new Pair<string, int>("BBL/M", (int)AdditionalVolumeFlowUnitCode.BblMinute));
					flowRateExUnits.Add(new Pair<string, int>("M3/D", (int)AdditionalVolumeFlowUnitCode.M3Day));
					flowRateExUnits.Add(new Pair<string, int>("MM3/D", (int)AdditionalVolumeFlowUnitCode.Mm3Day));
					flowRateExUnits.Add(new Pair<string, int>("MGALD", (int)AdditionalVolumeFlowUnitCode.MGalDay));
					flowRateExUnits.Add(new Pair<string, int>("ML/D", (int)AdditionalVolumeFlowUnitCode.MetricLDay));
					flowRateExUnits.Add(new Pair<string, int>("KGALD", (int)AdditionalVolumeFlowUnitCode.KGalDay));
				}

				// This fallback runs only when no output type is known and the main list is still
				// empty after the branch above.
				if (!flowOutput.HasValue && flowRateUnits.Count == 0)
				{
					// Builds an exclusion list from every key in flowRateUnitMap, with RawCustom
					// replaced by Undefined. For example, keys {A, B, RawCustom} give {A, B,
					// Undefined}. If RawCustom is absent, Undefined is appended instead, so {A, B}
					// gives {A, B, Undefined}.
					int[] exceptValues = new int[flowRateUnitMap.Count];
					flowRateUnitMap.Keys.CopyTo(exceptValues, 0);
					int idxCustomVal = -1;
					for (int i = 0; i < exceptValues.Length; i++)
					{
						if (exceptValues[i] == (int)UnitCode.RawCustom)
						{
							idxCustomVal = i;
							break;
						}
					}

					if (idxCustomVal < 0)
					{
						idxCustomVal = exceptValues.Length;
						Array.Resize(ref exceptValues, idxCustomVal + 1);
					}
					// This one write covers both cases: it overwrites the RawCustom slot that was
					// found, or fills the slot just added by Array.Resize.
					exceptValues[idxCustomVal] = (int)UnitCode.Undefined;

					// Fills both lists from VolumeFlowUnit, leaving out the excluded values
					// computed above.
					EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateUnits, exceptValues);
					EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateExUnits, exceptValues);
				}

				/*Handle changes to the listed entries for custom unit lables*/
				for (int i = flowRateUnits.Count - 1; i >= 0; i--)
				{
					// The loop runs from the end because RemoveAt shifts every later index down. A
					// forward loop would skip the entry right after a removed one.
					if (flowRateUnits[i].First == Resources.CustomUnit)
					{
						// While the device is set to one of the two custom codes, a custom entry
						// with the other custom code is dropped. This way only the active custom
						// code stays listed.
						if (Device3051SMV.Instance.FlowRateUnitCode.Value == (int)UnitCode.RawCustom || Device3051SMV.Instance.FlowRateUnitCode.Value == (int)UnitCode.FlowCustom)
						{
							if (Device3051SMV.Instance.FlowRateUnitCode.Value != flowRateUnits[i].Second)
							{
								flowRateUnits.RemoveAt(i);
								continue;
							}
						}
						string customLbl = Device3051SMV.Instance.FlowRateCustomUnitLabel.Value;
						if (!string.IsNullOrEmpty(customLbl))
						{
							// The && binds tighter than the last ||. An entry keeps the label if
							// its code equals the device's current unit code. It also keeps the
							// label if it is the RawCustom entry and the device is either offline
							// or not on a custom code. Otherwise the entry is removed.
							if (((Device3051SMV.Instance.FlowRateUnitCode.Value != (int)UnitCode.RawCustom && Device3051SMV.Instance.FlowRateUnitCode.Value != (int)UnitCode.FlowCustom)
								|| !Device3051SMV.Instance.IsOnline)
								&& flowRateUnits[i].Second == (int)UnitCode.RawCustom || Device3051SMV.Instance.FlowRateUnitCode.Value == flowRateUnits[i].Second)
							{
								flowRateUnits[i].First = customLbl;
								// Changing First on an existing Pair does not add or remove an
								// item, so ResetBindings raises a list reset and bound controls
								// show the new text.
								flowRateUnits.ResetBindings();
							}
							else
							{
								flowRateUnits.RemoveAt(i);
							}
						}
						else
						{
							// With an empty or null custom label there is no text to show, so the
							// placeholder custom entry is dropped.
							flowRateUnits.RemoveAt(i);
						}
					}
				}

				/*Handle changes to combobox entries for custom unit lables*/
				for (int i = flowRateExUnits.Count - 1; i >= 0; i--)
				{
					// The extended list gets the same relabel-or-remove pass as the main list,
					// again walking backwards because items are removed.
					if (flowRateExUnits[i].First == Resources.CustomUnit)
					{
						if (Device3051SMV.Instance.FlowRateUnitCode.Value == (int)UnitCode.RawCustom || Device3051SMV.Instance.FlowRateUnitCode.Value == (int)UnitCode.FlowCustom)
						{
							if (Device3051SMV.Instance.FlowRateUnitCode.Value != flowRateExUnits[i].Second)
							{
								flowRateExUnits.RemoveAt(i);
								continue;
							}
						}
						string customLbl = Device3051SMV.Instance.FlowRateCustomUnitLabel.Value;
						if (!string.IsNullOrEmpty(customLbl))
						{
							if (((Device3051SMV.Instance.FlowRateUnitCode.Value != (int)UnitCode.RawCustom && Device3051SMV.Instance.FlowRateUnitCode.Value != (int)UnitCode.FlowCustom)
								|| !Device3051SMV.Instance.IsOnline)
								&& flowRateExUnits[i].Second == (int)UnitCode.RawCustom || Device3051SMV.Instance.FlowRateUnitCode.Value == flowRateExUnits[i].Second)
							{
								flowRateExUnits[i].First = customLbl;
								flowRateExUnits.ResetBindings();
							}
							else
							{
								flowRateExUnits.RemoveAt(i);
							}
						}
						else
						{
							flowRateExUnits.RemoveAt(i);
						}
					}
				}

				// This is raised once at the end, after both lists are settled, so the displayed
				// unit is read against the final list contents.
				OnPropertyChanged(IdFlowRateUnit);

			}
		}

		public string FlowRateUnit
		{
			get
			{
				// Online shows OldValue and offline shows Value. The code is then turned into text
				// through flowRateUnitMap.
				string flowUnit = GetUnit(Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.FlowRateUnitCode.OldValue : Device3051SMV.Instance.FlowRateUnitCode.Value, flowRateUnitMap);
				if (flowUnit == Resources.CustomUnit)
				{
					string customUnit = Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.FlowRateCustomUnitLabel.OldValue : Device3051SMV.Instance.FlowRateCustomUnitLabel.Value;
					// A custom code with no label shows the NoUnitSet resource instead of the
					// generic custom-unit text.
					flowUnit = customUnit != null && customUnit != string.Empty ? customUnit : Resources.NoUnitSet;
				}
				return flowUnit;
			}
		}
		
		public BindingList<Pair<string, int>> FlowRateUnits { get { return flowRateUnits; } }
		public BindingList<Pair<string, int>> FlowRateExUnits { get { return flowRateExUnits; } }
		public BindingList<Pair<string, int>> FlowRateCustomUnits { get { return flowRateCustomUnits; } }

		public string FlowRateStatus
		{
			get
			{
				return AccessNullable(Device3051SMV.Instance.FlowRateStatusCode.Value, variableStatusMap);
			}
		}
		public Bitmap FlowRateIsMass
		{
			get
			{
				FlowOutput? flowOutput = Device3051SMV.Instance.FlowRateOutput.Value;
				// A null output lights neither LED, and both stay gray.
				return flowOutput.HasValue && flowOutput == FlowOutput.Mass ? Resources.ledgreen : Resources.ledgray;
			}
		}
		public Bitmap FlowRateIsVolumetric
		{
			get
			{
				FlowOutput? flowOutput = Device3051SMV.Instance.FlowRateOutput.Value;
				return flowOutput.HasValue && flowOutput == FlowOutput.Volumetric ? Resources.ledgreen : Resources.ledgray;
			}
		}
		public string FlowCalculationType
		{
			get
			{
				// Maps the nullable output type to its display text through the flowCalculation
				// map.
				return AccessNullable(Device3051SMV.Instance.FlowRateOutput.Value, flowCalculation);
			}
		}

		#endregion

		#region Energy Rate Element GUI Bindings

		/// <summary>
		/// Rebuilds the energy unit lists and applies the same custom-label handling as flow rate.
		/// Because the rebuild comes before the pass, removals always start from a full list.
		/// </summary>
		private void Init_EnergyRate()
		{
			EnumToListOfPairs(typeof(EnergyFlowUnit), energyRateUnitMap, energyRateUnits,
				new EnergyFlowUnit?[] { EnergyFlowUnit.Undefined });
			EnumToListOfPairs(typeof(EnergyFlowUnit), energyRateUnitMap, energyRateCustomUnits,
				new EnergyFlowUnit?[] { EnergyFlowUnit.Undefined, EnergyFlowUnit.RawCustom, EnergyFlowUnit.FlowCustom });

			// Walks backwards so that RemoveAt does not shift entries that have not been checked
			// yet.
			for (int i = energyRateUnits.Count - 1; i >= 0; i--)
			{
				if (energyRateUnits[i].First == Resources.CustomUnit)
				{
					// While a custom code is active, the custom entry for the other custom code is
					// removed.
					if ((Device3051SMV.Instance.EnergyRateUnitCode.Value == EnergyFlowUnit.RawCustom ||
						Device3051SMV.Instance.EnergyRateUnitCode.Value == EnergyFlowUnit.FlowCustom) &&
						Device3051SMV.Instance.EnergyRateUnitCode.Value != energyRateUnits[i].Second)
					{
						energyRateUnits.RemoveAt(i);
						continue;
					}

					string customLbl = Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value;
					if (!string.IsNullOrEmpty(customLbl))
					{
						// As with flow rate, && binds before ||. The entry keeps the label if it
						// matches the current code, or if it is RawCustom while the device is
						// offline or not on a custom code.
						if (((Device3051SMV.Instance.EnergyRateUnitCode.Value != EnergyFlowUnit.RawCustom &&
							Device3051SMV.Instance.EnergyRateUnitCode.Value != EnergyFlowUnit.FlowCustom) ||
							!Device3051SMV.Instance.IsOnline) && energyRateUnits[i].Second == EnergyFlowUnit.RawCustom ||
							Device3051SMV.Instance.EnergyRateUnitCode.Value == energyRateUnits[i].Second) 
						{
							energyRateUnits[i].First = customLbl;
							energyRateUnits.ResetBindings();
						}
						else
						{
							energyRateUnits.RemoveAt(i);
						}
					}
					else
					{
						energyRateUnits.RemoveAt(i);
					}
				}
			}
		}

		private void DevicePropertyChanged_EnergyRate()
		{
			Device3051SMV.Instance.EnergyRateUnitCode.PropertyChanged += (a, e) => OnPropertyChanged(IdEnergyRateUnit);
			Device3051SMV.Instance.EnergyRateCustomUnitLabel.PropertyChanged += (sender, args) =>
			{
				// Reacts to the same two cases as the flow rate label handler, a changed OldValue
				// or an offline Value change, and then rebuilds the energy lists.
				if (args.PropertyName == DeviceProperty<string>.IdOldValue ||
					(!Device3051SMV.Instance.IsOnline && args.PropertyName == DeviceProperty<string>.IdChanged))
				{
					Init_EnergyRate();
					OnPropertyChanged(IdEnergyRateUnit);
				}
			};
			// Also refreshes any variable-map slot currently mapped to energy rate.
			Device3051SMV.Instance.EnergyRateStatusCode.PropertyChanged += (a, e) =>
			{
				OnPropertyChanged(IdEnergyRateStatus);
				if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.EnergyRate)
					OnPropertyChanged(IdVarMapPrimaryStatus);
				if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.EnergyRate)
					OnPropertyChanged(IdVarMap2Status);
				if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.EnergyRate)
					OnPropertyChanged(IdVarMap3Status);
				if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.EnergyRate)
					OnPropertyChanged(IdVarMap4Status);
			};
		}

		public BindingList<Pair<string, EnergyFlowUnit?>> EnergyRateUnits { get { return energyRateUnits; } }
		public BindingList<Pair<string, EnergyFlowUnit?>> EnergyRateCustomUnits { get { return energyRateCustomUnits; } }

		public string EnergyRateUnit
		{
			get
			{
				// Like FlowRateUnit, this picks OldValue online and Value offline before the map
				// lookup.
				string temp = GetUnit(Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.EnergyRateUnitCode.OldValue : Device3051SMV.Instance.EnergyRateUnitCode.Value, energyRateUnitMap);
				if (temp == Resources.CustomUnit)
				{
					string customUnit = Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value;
					temp = customUnit != null && customUnit != string.Empty ? customUnit : Resources.NoUnitSet;
				}
				return temp;
			}
		}
		public string EnergyRateStatus
		{
			get
			{
				return AccessNullable(Device3051SMV.Instance.EnergyRateStatusCode.Value, variableStatusMap);
			}
		}

		#endregion

		#region Differential Pressure Element GUI Bindings

		/// <summary>
		/// Fills the differential pressure unit lists from PressureUnit without Undefined, and
		/// fills the calibration type list with no exclusions.
		/// </summary>
		private void Init_DiffPress()
		{
			EnumToListOfPairs(typeof(Entities.PressureUnit), pressureUnitMap, diffPressUnits,
				new Entities.PressureUnit?[] { Entities.PressureUnit.Undefined });
			EnumToListOfPairs(typeof(Entities.PressureUnit), pressureUnitMap, diffPressCustomUnits,
				new Entities.PressureUnit?[] { Entities.PressureUnit.Undefined });
			EnumToListOfPairs(typeof(Entities.PressCalibrationTypeCode), pressCalibrationTypeMap, diffPressCalibrationTypes);
		}


		private void DevicePropertyChanged_DiffPress()
		{
			Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged += (a, e) => OnPropertyChanged(IdDiffPressUnit);
			Device3051SMV.Instance.DiffPressLowCutoffUnitCode.PropertyChanged += (a, e) => OnPropertyChanged(IdDiffPressLowCutoffUnit);
			// Refreshes the differential pressure status and any variable-map slot mapped to
			// differential pressure.
			Device3051SMV.Instance.DiffPressStatusCode.PropertyChanged += (a, e) =>
			{
				OnPropertyChanged(IdDiffPressStatus);
				if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.DifferentialPressure)
					OnPropertyChanged(IdVarMapPrimaryStatus);
				if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.DifferentialPressure)
					OnPropertyChanged(IdVarMap2Status);
				if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.DifferentialPressure)
					OnPropertyChanged(IdVarMap3Status);
				if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.DifferentialPressure)
					OnPropertyChanged(IdVarMap4Status);
			};
		}

		public BindingList<Pair<string, PressureUnit?>> DiffPressUnits { get { return diffPressUnits; } }
		public BindingList<Pair<string, PressureUnit?>> DiffPressCustomUnits { get { return diffPressCustomUnits; } }
		public BindingList<Pair<string, PressCalibrationTypeCode?>> DiffPressCalibrationTypes { get { return diffPressCalibrationTypes; } }
		public string DiffPressUnit
		{
			get
			{
				// Has no custom-label handling, so a custom code shows whatever text
				// pressureUnitMap holds for it.
				return GetUnit(Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.DiffPressUnitCode.OldValue : Device3051SMV.Instance.DiffPressUnitCode.Value, pressureUnitMap);
			}
		}

		public string DiffPressLowCutoffUnit
		{
			get
			{
				// The low-cutoff unit uses the same online and offline choice and the same
				// pressureUnitMap.
				return GetUnit(Device3051SMV.Instance.IsOnline ? Device3051SMV.Instance.DiffPressLowCutoffUnitCode.OldValue : Device3051SMV.Instance.DiffPressLowCutoffUnitCode.Value, pressureUnitMap);
			}
		}

		public string DiffPressStatus
		{
			get
			{
				return AccessNullable(Device3051SMV.Instance.DiffPressStatusCode.Value, variableStatusMap);
			}
		}

		/// <summary>
		/// Fills three static pressure unit lists from PressureUnit, each without Undefined, and
		/// fills the static pressure calibration type list.
		/// </summary>
		private void Init_StaticPress()
		{
			EnumToListOfPairs(typeof(Entities.PressureUnit), pressureUnitMap, staticPressAbsoluteUnits,
				new Entities.PressureUnit?[] { Entities.PressureUnit.Undefined });
			EnumToListOfPairs(typeof(Entities.PressureUnit), pressureUnitMap, staticPressGageUnits,
				new Entities.PressureUnit?[] { Entities.PressureUnit.Undefined });
			EnumToListOfPairs(typeof(Entities.PressureUnit), pressureUnitMap, staticPressAtmosphericUnits,
				new Entities.PressureUnit?[] { Entities.PressureUnit.Undefined });
			EnumToListOfPairs(typeof(PressCalibrationTypeCode), pressCalibrationTypeMap, staticPressCalibrationTypes);
		}
		#endregion
	}
}
