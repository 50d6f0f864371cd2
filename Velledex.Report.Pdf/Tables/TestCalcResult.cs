/*
 * Prints many test-calculation runs as one grid with a column per quantity. Paint creates a
 * twelve-column table directly rather than through the default layout. FillTable then writes the
 * caption row at row 0, a unit row at row 1 taken from the first run, and one value row per run
 * from row 2 on, before the table is added to the document.
 */
using System.Collections.Generic;
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;
using Velledex.TestCalc;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    class TestCalcResult : BaseTable, IPaintTable
    {
        /// <summary>
        /// Twelve short headers, one per table column; the unit and value arrays in FillTable
        /// follow this order.
        /// </summary>
        private string[] captions = {
                                        "DP",
                                        "AP",
                                        "PT" ,
                                        "Flow",
                                        "Energy",
                                        "Density",
                                        "Y1",
                                        "Cd",
                                        "Ed^2",
                                        "RD",
                                        "Visc.",
                                        "Heating Value"
                                    };

        /// <summary>
        /// Holds one dictionary per run, keyed by result name; list order becomes row order.
        /// </summary>
        private readonly List<Dictionary<string, TestCalcValue>> testCalcListValues;

        public TestCalcResult(BasePage page, List<Dictionary<string, TestCalcValue>> testCalcListValues) : 
            base(page, string.Empty)
        {
            this.testCalcListValues = testCalcListValues;
        }


        #region IPaintTable Members

        public void Paint()
        {
            CreateTestResultTable();
            FillTable();
            page.Document.Add(table);
        }

        #endregion

        /// <summary>
        /// Replaces the base table with a new twelve-column table that fills missing cells
        /// automatically, centers content both ways and draws a 2-point border.
        /// </summary>
        private void CreateTestResultTable()
        {
            table = new Table(12)
            {
                AutoFillEmptyCells = true,
                Alignment = Element.ALIGN_CENTER,
                Padding = 3,
                Spacing = 4,
                BorderWidth = 2f,
                DefaultHorizontalAlignment = Element.ALIGN_CENTER,
                DefaultVerticalAlignment = Element.ALIGN_MIDDLE
            };

            // The relative widths sum to 100 (7 + 8 + 7 + 8 + 9.5 + 9 + 8.5 + 9 + 8 + 8 + 8.5 +
            // 9.5), and the table spans 98 percent of the width.
            float[] widths = { 7, 8, 7, 8, 9.5f, 9, 8.5f, 9, 8, 8, 8.5f, 9.5f };
            table.Widths = widths;
            table.Width = 98;
        }


        private void FillTable()
        {
            // Same relabel rule as the single-result table: steam or fluid ID 17 turns the
            // heating-value header into enthalpy.
            if (FluidCategory.IsSteam(page.ReportParams.Fluid.Category) || (page.ReportParams.Fluid.ID == 17))
	        {
		         captions[captions.GetUpperBound(0)] = "Enthalpy"; 
	        }

            PaintCaptionsWithBorder(captions, 0, 0,12, true);

            // Units are read from the first run only, so every run is shown under those units; an
            // empty list leaves just the header row.
            if (testCalcListValues.Count > 0)
            {
                Dictionary<string, TestCalcValue> diccValue = testCalcListValues[0];
                var captionsUnits = new[]
                                  {
                                      diccValue["DiffPressure"].Unit,
                                      diccValue["AbsPressure"] != null ? diccValue["AbsPressure"].Unit : string.Empty,
                                      diccValue["Temperature"].Unit, 
                                      diccValue["FlowRate"].Unit,
                                      diccValue["EnergyFlow"] != null ? diccValue["EnergyFlow"].Unit: string.Empty, 
                                      diccValue["Density"].Unit, 
                                      string.Empty,
                                      string.Empty, 
                                      diccValue["Thermal"].Unit,
                                       string.Empty,
                                       diccValue["Viscosity"].Unit, 
                                       diccValue[TestCalcKeys.Heating] != null ? diccValue[TestCalcKeys.Heating].Unit : string.Empty
                                  };
                PaintCaptionsWithBorder(captionsUnits, 1, 0,12, true);
            }


            // Value rows start below the caption and unit rows, so three runs fill rows 2, 3 and
            // 4. Absolute pressure, energy flow and heating value may map to null and print empty,
            // while the other keys must be present and non-null.
            var numberRow = 2;
            foreach (var testCalcValues in testCalcListValues)
            {
                var captionsValues = new[]
                                  {
									  testCalcValues["DiffPressure"].Value,
									  testCalcValues["AbsPressure"] != null ? testCalcValues["AbsPressure"].Value : string.Empty,
									  testCalcValues["Temperature"].Value, 
									  testCalcValues["FlowRate"].Value,
										testCalcValues["EnergyFlow"] != null ? testCalcValues["EnergyFlow"].Value: string.Empty,
									  testCalcValues["Density"].Value, 
                                      testCalcValues["GasExpansion"].Value,
                                      testCalcValues["DischargeCoeff"].Value,
									  testCalcValues["Thermal"].Value,
									  testCalcValues["Reynolds"].Value,
									  testCalcValues["Viscosity"].Value, 
									  testCalcValues[TestCalcKeys.Heating] != null ? testCalcValues[TestCalcKeys.Heating].Value : string.Empty
								  };

                PaintCaptionsWithBorder(captionsValues, numberRow++, 0, 10, false);
            }
        }
    }
}
