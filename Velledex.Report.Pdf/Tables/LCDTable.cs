/*
 * Paints the LCD table, listing which quantities the device's display shows. When online, all nine
 * rows appear unless the device status is known and marks the LCD as in use; in that case rows
 * whose feature flags are clear are removed from captions and values together. Offline, the table
 * is added empty, with no captions.
 */
using System;
using System.Collections.Generic;

using iTextSharp.text;

using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
	internal class LCDTable : BaseTable, IPaintTable
	{
		private const string Title = "LCD";

		/// <summary>
		/// A list rather than an array because Paint removes rows from it, and those removals
		/// change this instance's captions.
		/// </summary>
		private readonly List<string> captions = new List<string>();

		public LCDTable(BasePage page)
			: base(page, Title)
		{
			// These nine captions line up index for index with the nine Lcd fields of
			// DeviceHelpers added in Paint.
			captions.AddRange(new string[]
													{
														"Differential Pressure:",
														"Absolute Pressure:",
														"Gage Pressure:",
														"Process Temperature:",
														"Module Temperature",
														"Flow Rate",
														"Energy Rate",
														"Totalizer",
														"Percent of Range"
													});
		}

		public void Paint()
		{
			PaintDefaultTable();

			// Unlike the other tables, captions are painted only inside this branch.
			if (OnLine())
			{
				List<string> values = new List<string>();
				Device3051SMV device = page.ReportParams.Device;
				if (device.AuxStatusDataStatus.Value != null && (device.AuxStatusDataStatus.Value.Value & StatusOptions.LCD_in_Use) == StatusOptions.LCD_in_Use)
				{
					StatusOptions status = device.AuxStatusDataStatus.Value.Value;
					values.AddRange(new string[]
													{
														page.ReportParams.DeviceHelpers.LcdDifferentialPressure,
														page.ReportParams.DeviceHelpers.LcdAbsolutePressure,
														page.ReportParams.DeviceHelpers.LcdGasePressure,
														page.ReportParams.DeviceHelpers.LcdProcessTemperature,
														page.ReportParams.DeviceHelpers.LcdModuleTemperature,
														page.ReportParams.DeviceHelpers.LcdFlowRate,
														page.ReportParams.DeviceHelpers.LcdEnergyRate,
														page.ReportParams.DeviceHelpers.LcdTotalizer,
														page.ReportParams.DeviceHelpers.LcdPercentOfRange
													});
					// Removals run from the highest index to the lowest, so each index still
					// refers to its original row. Captions and values are removed in pairs to stay
					// aligned. With every flag clear, only original rows 0, 3 and 5 remain.
					if ((status & StatusOptions.PercentOfRange_in_Use) != StatusOptions.PercentOfRange_in_Use)
					{
						captions.RemoveAt(8);
						values.RemoveAt(8);
					}
					if ((status & StatusOptions.Totalizer_in_Use) != StatusOptions.Totalizer_in_Use)
					{
						captions.RemoveAt(7);
						values.RemoveAt(7);
					}
					if ((status & StatusOptions.Energy_Rate_in_Use) != StatusOptions.Energy_Rate_in_Use)
					{
						captions.RemoveAt(6);
						values.RemoveAt(6);
					}
					// The Module Temperature row is removed only when all three of these flags are
					// clear.
					if ((status & (StatusOptions.Pressure_Arrays_in_Use | StatusOptions.Temperature_Arrays_in_Use | StatusOptions.Module_Temperature_in_Use)) == (StatusOptions)default(ushort))
					{
						captions.RemoveAt(4);
						values.RemoveAt(4);
					}
					// Runs when Flow_Arrays_in_Use is clear and removes Absolute and Gage
					// Pressure; both removals use index 1 because Gage Pressure moves into it once
					// Absolute Pressure goes.
					if ((status & StatusOptions.Flow_Arrays_in_Use) == (StatusOptions)default(ushort))
					{
						for (int i = 0; i < 2; i++)
						{
							captions.RemoveAt(1);
							values.RemoveAt(1);
						}
					}
				}
				else
				{
					values.AddRange(new string[]
													{
														page.ReportParams.DeviceHelpers.LcdDifferentialPressure,
														page.ReportParams.DeviceHelpers.LcdAbsolutePressure,
														page.ReportParams.DeviceHelpers.LcdGasePressure,
														page.ReportParams.DeviceHelpers.LcdProcessTemperature,
														page.ReportParams.DeviceHelpers.LcdModuleTemperature,
														page.ReportParams.DeviceHelpers.LcdFlowRate,
														page.ReportParams.DeviceHelpers.LcdEnergyRate,
														page.ReportParams.DeviceHelpers.LcdTotalizer,
														page.ReportParams.DeviceHelpers.LcdPercentOfRange
													});
				}

				PaintCaptions(captions.ToArray(), 1);
				// Values go with index 2, and there is no unit column.
				this.PaintCaptions(values.ToArray(), 2);
			}

			page.Document.Add(table);
		}
	}
}
