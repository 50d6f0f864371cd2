/*
 * Paints the Flow table of damping, calculation type, flow limits, minimum span and low-flow
 * cutoff, with values and units only when online.
 */
using System;

using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
	internal class FlowTable : BaseTable, IPaintTable
	{
		private const string title = "Flow";

		private string[] captions = new string[]
													{
														"Damping:",
														"Calculation Type:",
														"Upper Sensor Limit:",
														"Lower Sensor Limit:",
														"Minimum Span",
														"DP Low Flow Cutoff"
													};

		public FlowTable(BasePage page)
			: base(page, title)
		{
		}

		public void Paint()
		{
			PaintDefaultTable();

			PaintCaptions(captions, 1);
			if (OnLine())
			{
				Device3051SMV device = page.ReportParams.Device;

				// Six values in caption order: Calculation Type is ready text from DeviceHelpers,
				// and the four numeric rows use the FlowRate format, G6 unless reassigned.
				string[] deviceArgs = new string[]
														{
															ReportHelper.GetValue(device.FlowRateDamping.Value, FormatString.Damping),
															page.ReportParams.DeviceHelpers.FlowCalculationType,
															ReportHelper.GetValue(device.FlowRateUSL.Value, FormatString.FlowRate),
															ReportHelper.GetValue(device.FlowRateLSL.Value, FormatString.FlowRate),
															ReportHelper.GetValue(device.FlowRateMinimumSpan.Value, FormatString.FlowRate),
															ReportHelper.GetValue(device.DiffPressLowCutoff.Value, FormatString.FlowRate)
														};

				PaintCaptions(deviceArgs, 2);

				// A one-item array, so only the Damping row receives the seconds unit.
				string[] time = new string[]
												{
													"(Seconds)"
												};

				PaintCaptions(time, 3);

				// Four units for the last four captions: three flow-rate units, then the
				// differential pressure unit for the cutoff row. Calculation Type gets none, and
				// the extra argument 2 below sets where this array starts.
				string[] units = new string[]
													{
														page.ReportParams.DeviceHelpers.FlowRateUnit,
														page.ReportParams.DeviceHelpers.FlowRateUnit,
														page.ReportParams.DeviceHelpers.FlowRateUnit,
														page.ReportParams.DeviceHelpers.DiffPressUnit
													};

				this.PaintCaptions(units, 3, 2);
			}
			page.Document.Add(table);
		}
	}
}
