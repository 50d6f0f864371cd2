/*
 * Prints the inputs of a test calculation as three rows: differential pressure, absolute pressure
 * and process temperature. Each row shows its value and unit, taken from a dictionary of
 * calculated values passed in with the cover page.
 */
using Velledex.Report.Pdf.Pages;
using iTextSharp.text;
using System.Collections.Generic;

namespace Velledex.Report.Pdf.Tables
{
	class TestCalcInput : BaseTable, IPaintTable
	{
		private Dictionary<string,TestCalcValue>  values;

        const string title = "Inputs";
        private string[] captions = { 
                                                    "Differential Pressure:", 
                                                    "Absolute Pressure:", 
                                                    "Process Temperature:",
                                                  };
		public TestCalcInput(TestCalcCoverPage page, Dictionary<string,TestCalcValue> testCalcValues ) :
            base (page, title)
        {
			values = testCalcValues;
        }

        #region IPaintTable Members

        public void Paint()
        {
            PaintDefaultTable();
            
            PaintCaptions(captions, 1);

            // Dictionary lookups throw if a key is absent, so all three keys must exist; only the
            // absolute-pressure entry may hold null, which prints as an empty cell.
            var infoValues = new []
                                             {
													values["DiffPressure"].Value,
													values["AbsPressure"] != null ? values["AbsPressure"].Value : string.Empty,
													values["Temperature"].Value
                                             };
            PaintCaptions(infoValues, 2);

            // Units follow the same row order and the same null rule as the values.
            var valuesUnit = new[]
                                             {
                                                 values["DiffPressure"].Unit,
												 values["AbsPressure"] != null ? values["AbsPressure"].Unit : string.Empty,
                                                 values["Temperature"].Unit
                                             };
            PaintCaptions(valuesUnit, 3);

            page.Document.Add(table);
        }

        #endregion
    }
}
