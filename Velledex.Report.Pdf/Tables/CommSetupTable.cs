/*
 * Paints the Communications Setup table, with eight captions always and, when online, eight
 * matching values; it has no unit column.
 */
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
	internal class CommSetupTable : BaseTable, IPaintTable
	{
		private const string title = "Communications Setup";

		private string[] captions = new string[]
													{
														"Polling Address:",
														"Loop Current Mode:",
														"Burst Mode Enable:",
														"Burst Option:",
														"Burst Slot 0",
														"Burst Slot 1",
														"Burst Slot 2",
														"Burst Slot 3"
													};

		public CommSetupTable(BasePage page)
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

				// Values stay in caption order: the polling address goes through the unformatted
				// GetValue, and the other seven are taken as ready text from DeviceHelpers.
				string[] args = new string[]
													{
														ReportHelper.GetValue(device.CommPollingAddress),
														page.ReportParams.DeviceHelpers.CommLoopMode,
														page.ReportParams.DeviceHelpers.CommBurstEnable,
														page.ReportParams.DeviceHelpers.CommBurstOption,
														page.ReportParams.DeviceHelpers.CommBurstSlot0Option,
														page.ReportParams.DeviceHelpers.CommBurstSlot1Option,
														page.ReportParams.DeviceHelpers.CommBurstSlot2Option,
														page.ReportParams.DeviceHelpers.CommBurstSlot3Option
													};

				PaintCaptions(args, 2);
			}
			// The table is added even offline, when it holds only captions.
			page.Document.Add(table);
		}
	}
}
