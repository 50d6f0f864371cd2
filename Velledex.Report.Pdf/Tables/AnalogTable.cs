/*
 * Paints the Analog Output table: captions are passed with index 1 on every call, and only when
 * OnLine() is true do the upper and lower range values go with index 2 and the primary-variable
 * unit with index 3.
 */
using System;

using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
	internal class AnalogTable : BaseTable, IPaintTable
	{
		private const string title = "Analog Output";

		private string[] captions = new string[]
													{
														"Upper Range Value:",
														"Lower Range Value:"
													};

		public AnalogTable(BasePage page)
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

				// Both ranges use VarMapPrimaryFormat, F6 unless reassigned, after a float cast,
				// so 250 prints as "250.000000".
				string[] deviceArgs = new string[]
														{
															ReportHelper.GetValue(device.AnalogOutputUpperRange.Value, FormatString.VarMapPrimaryFormat),
															ReportHelper.GetValue(device.AnalogOutputLowerRange.Value, FormatString.VarMapPrimaryFormat)
														};

				PaintCaptions(deviceArgs, 2);

				string[] units = new string[]
														{
															page.ReportParams.DeviceHelpers.VarMapPrimaryUnit,
															page.ReportParams.DeviceHelpers.VarMapPrimaryUnit
														};

				this.PaintCaptions(units, 3);
			}
			page.Document.Add(table);
		}
	}
}
