/*
 * Prints the results of one test calculation as caption, value and unit columns. Paint first
 * adjusts two captions from the report's device and fluid. It then reads nine entries, keyed by
 * result name, from the dictionary given to the constructor, building a value array and a unit
 * array in the same order as the captions.
 */
using System.Collections.Generic;
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;
using Velledex.TestCalc;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    class TestCalcOutput : BaseTable, IPaintTable
    {
        private Dictionary<string, TestCalcValue> values;
        private const string title = "Results";

        /// <summary>
        /// The first row's text is left empty here because Paint sets it from the device's flow
        /// output before painting.
        /// </summary>
        private string[] captions = { 
                                                   "",
                                                   "Energy Flow Rate:", 
                                                   "Density:",
                                                   "Gas Expansion Factor:",                                                    
                                                   "Discharge Coefficient:",
                                                    "Thermal Expansion Effects:",
                                                    "Reynolds Number (pipe):",
                                                   "Viscosity:",
                                                   "Heating Value:"
                                              };

        public TestCalcOutput(BasePage page, Dictionary<string, TestCalcValue> testCalcValues) :
            base(page, title)
        {
            values = testCalcValues;
        }

        #region IPaintTable Members

        public void Paint()
        {
            PaintDefaultTable();

            // Mass output labels the flow row as mass flow; every other output labels it as volume
            // flow.
            captions[0] = page.ReportParams.Device.FlowRateOutput.Value == FlowOutput.Mass ? 
                                "Mass Flow Rate" : "Volume Flow Rate";

            // Steam categories and fluid ID 17 relabel the last row, so the heating-value entry
            // prints as enthalpy; the change stays in this instance's caption field.
            if (FluidCategory.IsSteam(page.ReportParams.Fluid.Category) || (page.ReportParams.Fluid.ID == 17))
            {
                captions[captions.GetUpperBound(0)] = "Enthalpy"; 
            }

            PaintCaptions(captions, 1);

            // Every key read here must be present; energy flow and heating value may map to null
            // and then print as empty cells.
            var testCalcValuesTable = new[]
                                             {
                                                 values["FlowRate"].Value,
                                                 values["EnergyFlow"] != null ? values["EnergyFlow"].Value : string.Empty, 
                                                 values["Density"].Value,
                                                 values["GasExpansion"].Value,
                                                 values["DischargeCoeff"].Value,
                                                 values["Thermal"].Value,
                                                 values["Reynolds"].Value,
                                                 values["Viscosity"].Value,
                                                 values[TestCalcKeys.Heating] != null ? values[TestCalcKeys.Heating].Value : string.Empty
                                             };
            PaintCaptions(testCalcValuesTable, 2);

            // Gas expansion, discharge coefficient and Reynolds number have no unit, so their unit
            // cells are empty strings.
            var testCalcValuesUnitsTable = new[]
                                             {
                                                 values["FlowRate"].Unit,
                                                 values["EnergyFlow"] != null ? values["EnergyFlow"].Unit : string.Empty,
                                                 values["Density"].Unit, 
                                                 string.Empty,
                                                 string.Empty,
                                                 values["Thermal"].Unit,
                                                 string.Empty,
                                                 values["Viscosity"].Unit, 
                                                 values[TestCalcKeys.Heating] != null ? values[TestCalcKeys.Heating].Unit : string.Empty
                                             };
            PaintCaptions(testCalcValuesUnitsTable, 3);

            page.Document.Add(table);
        }

        #endregion
    }
}
