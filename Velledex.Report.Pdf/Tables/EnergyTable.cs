/*
 * Paints the Energy table, but only when the device either reports no status or reports one with
 * the energy-rate flag set.
 */
using System;

using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
	internal class EnergyTable : BaseTable, IPaintTable
	{
		private const string title = "Energy";

		private string[] captions = new string[]
													{
														"Damping:",
														"Upper Sensor Limit:",
														"Lower Sensor Limit:",
														"Minimum Span:"
													};

		private string[] units = new string[] { "(Seconds)" };

		public EnergyTable(BasePage page)
			: base(page, title)
		{
		}

		public void Paint()
		{
			Device3051SMV device = page.ReportParams.Device;
			// A status without Energy_Rate_in_Use makes Paint return before anything is added, so
			// the page gets no Energy table; a null status counts as in use.
			if (device.AuxStatusDataStatus.Value != null && (device.AuxStatusDataStatus.Value.Value & StatusOptions.Energy_Rate_in_Use) != StatusOptions.Energy_Rate_in_Use)
				return;

			PaintDefaultTable();
			PaintCaptions(captions, 1);
			if (OnLine())
			{
				// Limits use the G6 EnergyFlow format, so 1234567.8 prints in exponent form as
				// "1.23457E+06".
				string[] deviceArgs = new string[]
														{
															ReportHelper.GetValue(device.EnergyRateDamping.Value, FormatString.Damping),
															ReportHelper.GetValue(device.EnergyRateUSL.Value, FormatString.EnergyFlow),
															ReportHelper.GetValue(device.EnergyRateLSL.Value, FormatString.EnergyFlow),
															ReportHelper.GetValue(device.EnergyRateMinimumSpan.Value, FormatString.EnergyFlow)
														};

				PaintCaptions(deviceArgs, 2);

				string[] units = new string[]
														{
															"(Seconds)",
															page.ReportParams.DeviceHelpers.EnergyRateUnit,
															page.ReportParams.DeviceHelpers.EnergyRateUnit,
															page.ReportParams.DeviceHelpers.EnergyRateUnit
														};
				this.PaintCaptions(units, 3);
			}
			page.Document.Add(table);
		}
	}
}
