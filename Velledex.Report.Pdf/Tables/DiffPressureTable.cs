/*
 * Paints the Differential Pressure table of damping, sensor limits and minimum span, filling in
 * values and units only when OnLine() is true.
 */
using System;

using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
	internal class DiffPressureTable : BaseTable, IPaintTable
	{
		private const string title = "Differential Pressure";

		private string[] captions = new string[]
													{
														"Damping:",
														"Upper Sensor Limit:",
														"Lower Sensor Limit:",
														"Minimum Span:"
													};

		public DiffPressureTable(BasePage page)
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

				// Damping uses F2 and the three pressures use DevDiffPressure, also F2 unless
				// reassigned at run time, so a damping of 0.4 prints "0.40".
				string[] deviceArgs = new string[]
														{
															ReportHelper.GetValue(device.DiffPressDamping.Value, FormatString.Damping),
															ReportHelper.GetValue(device.DiffPressUSL.Value, FormatString.DevDiffPressure),
															ReportHelper.GetValue(device.DiffPressLSL.Value, FormatString.DevDiffPressure),
															ReportHelper.GetValue(device.DiffPressMinimumSpan.Value, FormatString.DevDiffPressure)
														};

				PaintCaptions(deviceArgs, 2);

				// Damping is in seconds; the other three rows share the differential pressure unit
				// from DeviceHelpers.
				string[] units = new string[]
														{
															"(Seconds)",
															page.ReportParams.DeviceHelpers.DiffPressUnit,
															page.ReportParams.DeviceHelpers.DiffPressUnit,
															page.ReportParams.DeviceHelpers.DiffPressUnit
														};
				this.PaintCaptions(units, 3);
			}
			page.Document.Add(table);
		}
	}
}
