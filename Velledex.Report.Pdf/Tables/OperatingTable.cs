/*
 * Prints the operating pressure and temperature ranges the user entered for the fluid. Paint
 * starts from six rows: the nominal, minimum and maximum of both. The fluid category can then
 * replace the caption, value and unit arrays with a temperature-only, pressure-only or
 * nominal-only set before all three are painted into columns 1 to 3. Pressure units carry the
 * Absolute suffix from the base table; pressures show three decimals and temperatures two.
 */
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;
using iTextSharp.text;
using UnitsManager = Velledex.Common.Calc.Units;

namespace Velledex.Report.Pdf.Tables
{
    internal class OperatingTable : BaseTable, IPaintTable
    {
        private const string title = "Operating Conditions";

        /// <summary>
        /// This is the default row order; the values and units built in Paint follow the same index
        /// order, from nominal pressure first to maximum temperature last.
        /// </summary>
        private string[] captions = { 
                                        "Nominal Pressure:", 
                                        "Nominal Temperature:", 
                                        "Minimum Pressure:", 
                                        "Maximum Pressure:", 
                                        "Minimum Temperature:", 
                                        "Maximum Temperature:" 
                                    };

        public OperatingTable(BasePage page)
            : base(page, title)
        {
        }

        #region IPaintTable Members

        public void Paint()
        {
            PaintDefaultTable();

            var fluid = page.ReportParams.Fluid;
            // For example, a nominal pressure of 14.7 prints as "14.700" and a nominal temperature
            // of 60 as "60.00".
            string[] values =
                   {
                       fluid.PressureRange.UserNominal.ToString("F3"), 
                       fluid.TemperatureRange.UserNominal.ToString("F2"),
                       fluid.PressureRange.UserMinimum.ToString("F3"),
                       fluid.PressureRange.UserMaximum.ToString("F3"),
                       fluid.TemperatureRange.UserMinimum.ToString("F2"),
                       fluid.TemperatureRange.UserMaximum.ToString("F2"),
                   };

            string[] units = {
                                 UnitsManager.UserPressureUnit.ShortName + Absolute,
                                 UnitsManager.UserTemperatureUnit.ShortName,
                                 UnitsManager.UserPressureUnit.ShortName + Absolute,
                                 UnitsManager.UserPressureUnit.ShortName + Absolute,
                                 UnitsManager.UserTemperatureUnit.ShortName,
                                 UnitsManager.UserTemperatureUnit.ShortName,
                             };

            // Each case replaces all three arrays together so captions, values and units stay the
            // same length; any other category keeps the six-row default.
            switch (fluid.Category)
            {
                // These categories get temperature rows only; their case builds no pressure
                // entries.
                case FluidCategory.SteamSaturatedDP:
                case FluidCategory.CustomLiquidT:
                case FluidCategory.CoolPropLiquidPure:
                    captions = new[] { 
                                    "Nominal Temperature:", 
                                    "Minimum Temperature:", 
                                    "Maximum Temperature:" 
                                     };
                    values = new[] { 
                                    fluid.TemperatureRange.UserNominal.ToString("F2"),
                                    fluid.TemperatureRange.UserMinimum.ToString("F2"), 
                                    fluid.TemperatureRange.UserMaximum.ToString("F2") 
                                   };
                    units = new[] { 
                                UnitsManager.UserTemperatureUnit.ShortName,
                                UnitsManager.UserTemperatureUnit.ShortName, 
                                UnitsManager.UserTemperatureUnit.ShortName 
                                  };
                    
                    break;
                // Pressure rows only, still marked absolute.
                case FluidCategory.SteamSaturatedPT:
                    captions = new[] { 
                                    "Nominal Pressure:", 
                                    "Minimum Pressure:", 
                                    "Maximum Pressure:" 
                                     };
                    values = new[] { 
                                    fluid.PressureRange.UserNominal.ToString("F3"),
                                    fluid.PressureRange.UserMinimum.ToString("F3"),
                                    fluid.PressureRange.UserMaximum.ToString("F3") 
                                   };
                    units = new[] { 
                                UnitsManager.UserPressureUnit.ShortName + Absolute,
                                UnitsManager.UserPressureUnit.ShortName + Absolute, 
                                UnitsManager.UserPressureUnit.ShortName + Absolute 
                                  };
                    break;
                // Ideal gas shows just the two nominal values and no ranges.
                case FluidCategory.IdealGas :
                    captions = new[] { 
                                    "Nominal Pressure:", 
                                    "Nominal Temperature:"
                                     };
                    values = new[] { 
                                    fluid.PressureRange.UserNominal.ToString("F3"),
                                    fluid.TemperatureRange.UserNominal.ToString("F2")
                                  };
                    units = new[] { 
                                UnitsManager.UserPressureUnit.ShortName + Absolute,
                                UnitsManager.UserTemperatureUnit.ShortName
                                  };
                    
                    break;                
                default:
                    break;
            }
            PaintCaptions(captions, 1);
            PaintCaptions(values, 2);
            PaintCaptions(units, 3);

            page.Document.Add(table);
        }

        #endregion
    }
}
