/*
 * Carries the inputs one report needs. ReportParams fixes fluid, primary element, device, state,
 * snap-on flag and repository version at construction, while DeviceHelpers and InformationValues
 * are attached later through setters. TestCalcReportParams is a single process-wide object whose
 * flag and list of value dictionaries decide whether FactoryPages adds test-calculation pages, and
 * TestCalcValue pairs one value with its unit.
 */
using System.Collections.Generic;

using Velledex.EA.Entities;
using Velledex.TestCalc;

namespace Velledex.Report.Pdf
{
	public class ReportParams
	{
		private readonly Fluid fluid;
		private readonly PrimaryElement primaryElement;
		private DeviceHelpers deviceHelpers;
		private readonly Device3051SMV device;
		private readonly DeviceState state;
		private readonly bool snapOnMode;
		private InformationValues information;
		private readonly string repositoryVersion;

		public Fluid Fluid
		{
			get { return fluid; }
		}

		public PrimaryElement PrimaryElement
		{
			get { return primaryElement; }
		}

		public DeviceHelpers DeviceHelpers
		{
			get { return deviceHelpers; }
			// A null assignment is ignored, so once set it cannot be cleared; until set the getter
			// returns null, and the tables dereference it without a check.
			set { if (value != null) deviceHelpers = value; }
		}

		public Device3051SMV Device
		{
			get { return device; }
		}

		public DeviceState DeviceState
		{
			get { return state; }
		}

		public bool SnapOnMode
		{
			get { return snapOnMode; }
		}

		public InformationValues InformationValues
		{
			get { return information; }
			set { if (value != null) information = value; }
		}

		public string RepositoryVersion
		{
			get { return repositoryVersion; }
		}

		public ReportParams(Fluid fluid, PrimaryElement primaryElement, Device3051SMV device, string repositoryVersion, DeviceState state, bool snapOnMode)
		{
			this.fluid = fluid;
			this.primaryElement = primaryElement;
			this.device = device;
			this.state = state;
			this.repositoryVersion = repositoryVersion;
			this.snapOnMode = snapOnMode;
		}
	}


	public class InformationValues
	{
		private readonly string client;
		private readonly string project;
		private readonly string location;
		private readonly string unit;
		private readonly string date;
		private readonly string tag;
		private readonly string longTag;

		public string Client
		{
			get { return client; }
		}

		public string Project
		{
			get { return project; }
		}

		public string Location
		{
			get { return location; }
		}

		public string Unit
		{
			get { return unit; }
		}

		public string Date
		{
			get { return date; }
		}

		public string Tag
		{
			get { return tag; }
		}

		public string LongTag
		{
			get { return longTag; }
		}

		/// <summary>
		/// Parameters come in the order client, project, unit, location, which differs from the
		/// field order, so positional callers must follow this list.
		/// </summary>
		public InformationValues(string client, string project, string unit, string location, string date, string tag, string longTag)
		{
			this.client = client;
			this.project = project;
			this.location = location;
			this.unit = unit;
			this.date = date;
			this.tag = tag;
			this.longTag = longTag;
		}
	}

	public sealed class TestCalcReportParams
	{
		/// <summary>
		/// Created once and kept for the process lifetime, so entries and the flag carry over from
		/// one report to the next until the flag is set to false.
		/// </summary>
		private static TestCalcReportParams _instance = new TestCalcReportParams();
		private readonly List<Dictionary<string, TestCalcValue>> listValues;
		private bool assignToGenerateReport;

		public static TestCalcReportParams Instanse
		{
			get { return _instance; }
		}

		public List<Dictionary<string, TestCalcValue>> ListValues
		{
			get { return listValues; }
		}

		private TestCalcReportParams()
		{
			listValues = new List<Dictionary<string, TestCalcValue>>();
			assignToGenerateReport = false;
		}

		public bool AssignToGenerateReport
		{
			get { return assignToGenerateReport; }
			set 
			{
				// Acts only on a change: switching to false empties the list, switching to true
				// keeps any entries already there, and repeating the current value does nothing.
				if (value != AssignToGenerateReport)
				{
					if (value == false)
						listValues?.Clear();

					assignToGenerateReport = value;
				}
			}
		}

		/// <summary>
		/// Returns a new dictionary of twelve keys, all mapped to null, without adding it to
		/// ListValues. The initializer throws ArgumentException if two keys are equal, for example
		/// if the static TestCalcKeys.Heating were set to "Density".
		/// </summary>
		public Dictionary<string, TestCalcValue> NewTestCalcValues()
		{
			return new Dictionary<string, TestCalcValue>
			{
				{ TestCalcKeys.DiffPressure, null }, 
				{ TestCalcKeys.AbsPressure, null }, 
				{ "Temperature", null },
				{ TestCalcKeys.FlowRate, null }, 
				{ "Density", null }, 
				{ TestCalcKeys.GasExpansion, null }, 
				{ TestCalcKeys.DischargeCoeff, null }, 
				{ TestCalcKeys.ThermalExpansion, null },
				{ TestCalcKeys.Reynolds, null }, 
				{ "Viscosity", null }, 
				{ TestCalcKeys.EnergyFlow, null }, 
				{ TestCalcKeys.Heating, null }
			};
		}
	}

	public class TestCalcValue
	{
		private readonly string value;
		private readonly string unit;

		public string Value
		{
			get { return value; }
		}

		public string Unit
		{
			get { return unit; }
		}

		public TestCalcValue(string value, string unit)
		{
			this.value = value;
			// A null unit is stored as an empty string; a null value is kept as null.
			this.unit = unit ?? string.Empty;
		}
	}
}
