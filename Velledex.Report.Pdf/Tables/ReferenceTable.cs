/*
 * Prints the reference pressure, temperature and density for the fluid, with captions, values and
 * units in columns 1 to 3. Paint builds the three-row default and then adjusts it by category.
 * Natural, database and custom gases get a compressibility row; custom and pure database liquids
 * lose the pressure row; ideal gas gets a reformatted density. The chosen branch decides every
 * array that is painted.
 */
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;
using System;
using UnitsManager = Velledex.Common.Calc.Units;

namespace Velledex.Report.Pdf.Tables
{
    internal class ReferenceTable : BaseTable, IPaintTable
    {
        private const string Title = "Reference Conditions";

        private string[] captions = { 
                                      "Reference Pressure:", 
                                      "Reference Temperature:", 
                                      "Reference Density:" 
                                  };

        public ReferenceTable(BasePage page)
            : base(page, Title)
        {
        }

        #region IPaintTable Members

        public void Paint()
        {
            PaintDefaultTable();

            var fluid = page.ReportParams.Fluid;
            // Density uses five significant digits, so 1.2345678 prints as "1.2346".
            var values = new[] { 
                                fluid.UserReferencePressure.ToString("F3"), 
                                fluid.UserReferenceTemperature.ToString("F2"),
                                fluid.Density.UserValue.ToString("G5") 
                               };


            var units = new[] {
                                  UnitsManager.UserPressureUnit.ShortName + Absolute,
                                  UnitsManager.UserTemperatureUnit.ShortName,
                                  UnitsManager.UserDensityUnit.ShortName 
                              };

            // Only captions and values grow to four entries; units stays three long, so the
            // compressibility row has no unit string.
            if (IsNeedAddCompressibility(fluid.Category))
            {
                Array.Resize(ref captions, 4);
                captions[3] = "Reference Compressibility:";
                Array.Resize(ref values, 4);

                // Custom gases take both density and compressibility from the first reference data
                // point, overwriting the default density row.
                if (FluidCategory.IsCustomGas(fluid.Category))
                {
                    values[2] = fluid.CustomGasData.ReferenceData[0].UserDensity.ToString("G5");
                    values[3] = fluid.CustomGasData.ReferenceData[0].Compressibility.ToString("G6");
                }
                else
                    values[3] = fluid.Compressibility.Value.ToString("G6");
            }
            else if (fluid.Category == FluidCategory.CustomLiquidT)
            {
				// The liquid cases rebuild all three arrays as two rows, temperature and density,
				// with no reference pressure; custom liquids take density from their first
				// reference point.
				captions = new[] {
								  "Reference Temperature:",
								  "Reference Density:"
				};
				values = new[] { 
								fluid.UserReferenceTemperature.ToString("F2"),
								fluid.CustomLiquidTData.ReferencePoint[0].UserDensity.ToString("G5") 
							};

				units = new[] {
								  UnitsManager.UserTemperatureUnit.ShortName,
								  UnitsManager.UserDensityUnit .ShortName
				};
            }
            else if (fluid.Category == FluidCategory.CoolPropLiquidPure)
            {
				captions = new[] {
								  "Reference Temperature:",
								  "Reference Density:"
				};
				values = new[] { 
								fluid.UserReferenceTemperature.ToString("F2"),
								fluid.Density.UserValue.ToString("G5") 
							};

				units = new[] {
								  UnitsManager.UserTemperatureUnit.ShortName,
								  UnitsManager.UserDensityUnit.ShortName
				};
            }
            else if (fluid.Category == FluidCategory.IdealGas)
            {
                // These are the same three rows as the default, but density prints with seven
                // fixed decimals instead of five significant digits.
                captions = new[] {
                                  "Reference Pressure:",
                                  "Reference Temperature:",
                                  "Reference Density:"
                };
                values = new[] { 
                                fluid.UserReferencePressure.ToString("F3"), 
                                fluid.UserReferenceTemperature.ToString("F2"),
                                fluid.Density.UserValue.ToString("F7") 
                               };

                units = new[] {
                                  UnitsManager.UserPressureUnit.ShortName + Absolute,
                                  UnitsManager.UserTemperatureUnit.ShortName,
                                  UnitsManager.UserDensityUnit.ShortName 
                              };
            }
            

            PaintCaptions(captions, 1);
            PaintCaptions(values, 2);
            PaintCaptions(units, 3);

            page.Document.Add(table);
        }

        #endregion

        /// <summary>
        /// Returns true for natural, database or custom gas categories, the ones shown with a
        /// reference compressibility row.
        /// </summary>
        private static bool IsNeedAddCompressibility(int categoryId)
        {
            bool result = false;
            if ((FluidCategory.IsNaturalGas(categoryId)) ||
                (FluidCategory.IsDbGas(categoryId)) ||
                (FluidCategory.IsCustomGas(categoryId)))
            {
                result = true;
            }
            return result;
        }
    }
}
