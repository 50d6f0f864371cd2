/*
 * Builds the ordered list of page painters for one report, and PrimaryReport.Generate paints them
 * in list order, so list order is page order. The cover page always comes first and the five
 * device pages are skipped in snap-on mode. The fluid page is followed by two custom gas pages or
 * one AGA detail page, depending on the fluid category, then the primary element page, then
 * optional test-calculation pages from the shared TestCalcReportParams object.
 */
using System;
using System.Collections.Generic;

using iTextSharp.text;

using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;
using Velledex.Report.Pdf.Tables;

namespace Velledex.Report.Pdf
{
	internal sealed class FactoryPages
	{
		private readonly ReportParams reportParams;
		/// <summary>
		/// Reused across calls: GetPdfPages clears and returns this same list, so a list returned
		/// earlier is emptied by the next call.
		/// </summary>
		private List<IPaintPage> listPages = new List<IPaintPage>();

		public FactoryPages(ReportParams reportParams)
		{
			this.reportParams = reportParams;
		}

		public List<IPaintPage> GetPdfPages(Document document)
		{
			listPages.Clear();
			listPages.Add(new CoverPage(reportParams, document));

			#region AddPages

			if (!reportParams.SnapOnMode)
			{
				listPages.Add(new DevicePage(reportParams, document, DevicePageView.GeneralInformation));
				listPages.Add(new DevicePage(reportParams, document, DevicePageView.VariableLCDComm));
				listPages.Add(new DevicePage(reportParams, document, DevicePageView.MaterialsFlow));
				listPages.Add(new DevicePage(reportParams, document, DevicePageView.EnergyTotalizerPressure));
				listPages.Add(new DevicePage(reportParams, document, DevicePageView.Temperature));
			}

			listPages.Add(new FluidPage(reportParams, document));

			if (FluidCategory.IsCustomGas(reportParams.Fluid.Category))
			{
				listPages.Add(new CustomGasPage(reportParams, document, CustomGasNumber.First));
				listPages.Add(new CustomGasPage(reportParams, document, CustomGasNumber.Continued));
			}
			else if (FluidCategory.IsAgaDetail(reportParams.Fluid.Category))
				listPages.Add(new AgaDetailPage(reportParams, document));

			listPages.Add(new PrimaryElementPage(reportParams, document));


			if (TestCalcReportParams.Instanse.AssignToGenerateReport)
			{
				for (int i=0; i<TestCalcReportParams.Instanse.ListValues.Count; i++)
					listPages.Add(new TestCalcCoverPage(reportParams, document, i));

				// Result pages are the entry count divided by four, rounded up: 8 entries give
				// 8/4+1 = 3, lowered to 2 because the remainder is 0; 9 give 3 with remainder 1,
				// kept; 0 give 1, lowered to 0.
				int sc = (TestCalcReportParams.Instanse.ListValues.Count / 4) + 1;
				int r;
				Math.DivRem(TestCalcReportParams.Instanse.ListValues.Count, 4, out r);

				if (r == 0)
					sc -= 1;

				for (int i=0; i<sc; i++)
					listPages.Add(new TestCalcResultPage(reportParams, document, i));
			}

			#endregion

			return listPages;
		}
	}
}
