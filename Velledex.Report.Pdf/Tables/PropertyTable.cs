/*
 * Prints the fluid's physical properties, with rows that depend on the fluid category. Paint
 * starts every category with molecular weight and isentropic exponent. For natural-gas methods and
 * ideal gas it grows the caption and value arrays and paints a list of unit strings into column 3
 * from a given start row, and only then paints captions and values into columns 1 and 2. The
 * helpers share state through the captions field and the ref values array. After the table,
 * natural-gas categories get a line giving the heating-value reference conditions.
 */
using System;
using Velledex.EA.Entities;
using iTextSharp.text;
using Velledex.Common.Calc;
using Velledex.Report.Pdf.Pages;
using UnitsManager = Velledex.Common.Calc.Units;

namespace Velledex.Report.Pdf.Tables
{
    internal class PropertyTable : BaseTable, IPaintTable
    {
        /// <summary>
        /// This is the default two-row caption set. Several categories replace this field, and the
        /// value array must grow to the same length.
        /// </summary>
        private string[] captions = { "Molecular Weight:", "Isentropic Exponent:" };

        private const string title = "Fluid Properties";

        /// <summary>
        /// Heating-value unit text: {0} is the heating-value unit, {3} and {4} are the reference
        /// temperature and pressure numbers, and {1} and {2} are their unit names. With Fahrenheit
        /// and psi it reads "&lt;hv unit&gt;@ 60(&lt;temp unit&gt;), 14.73(&lt;pressure
        /// unit&gt;)(absolute)".
        /// </summary>
        private const string heatingFormat = "{0}@ {3}({1}), {4}({2})(absolute)";

        /// <summary>
        /// Density unit text: {2} and {3} are the reference temperature and pressure numbers, and
        /// {0} and {1} are the temperature and pressure unit names.
        /// </summary>
        private const string densityFormat = "@{2}({0}),{3}({1})(absolute)";

        public PropertyTable(BasePage page)
            : base(page, title)
        {
        }

        #region IPaintTable Members

        public void Paint()
        {
            PaintDefaultTable();

            var fluid = page.ReportParams.Fluid;
            // Unit strings for column 3; it stays null for categories that print no units and is
            // painted only inside the switch.
            string[] captionslocal = null;
            // Both defaults use four decimals, so an exponent of 1.3 prints as "1.3000"; every
            // branch below keeps values[0].
            string[] values = { fluid.MolecularWeight.ToString("F4"), fluid.IsentropicExponent.Value.ToString("F4") };
            switch (@fluid.Category)
            {
                // The Detail method adds a heating-value row from the enthalpy at one decimal. Its
                // unit string is painted with start 2, so it sits beside values[2].
                case FluidCategory.GasDetail:
                    captions = new[] { 
                                "Molecular Weight:", 
                                "Isentropic Exponent:", 
                                "Heating Value:" 
                             };
                    Array.Resize(ref values, 3);
                    values[2] = fluid.Enthalpy.UserValue.ToString("F1");
                    // The reference temperature follows the temperature unit: 60 for Fahrenheit,
                    // otherwise 15.56. The pressure comes from GetPressureValue, which gives 0 for
                    // any unit it does not list.
                    captionslocal = new[] { 
                                        string.Format(heatingFormat, UnitsManager.UserHVNaturalGas.ShortName,
                                    UnitsManager.UserTemperatureUnit.ShortName, UnitsManager.UserPressureUnit.ShortName,
                                        UnitsManager.UserTemperatureUnit == UnitsManager.DegreesFahrenheit ? 60 : 15.56,
                                        GetPressureValue(UnitsManager.UserPressureUnit))
                                       };
                    PaintCaptions(captionslocal, 3, 2);
                    break;
                // This uses the same three rows as the Detail method, but the unit string uses the
                // ISO references: 32 for Fahrenheit or 0 otherwise, with the pressure from
                // GetPressureValueISO.
                case FluidCategory.Iso12213MolarComposition:
                    captions = new[] { 
                                "Molecular Weight:", 
                                "Isentropic Exponent:", 
                                "Heating Value:" 
                             };
                    Array.Resize(ref values, 3);
                    values[2] = fluid.Enthalpy.UserValue.ToString("F1");
                    captionslocal = new[] { 
                                        string.Format(
                                    heatingFormat,
                                        UnitsManager.UserHVNaturalGas.ShortName,
                                        UnitsManager.UserTemperatureUnit.ShortName,
                                        UnitsManager.UserPressureUnit.ShortName,
                                        UnitsManager.UserTemperatureUnit == 
                                        UnitsManager.DegreesFahrenheit ? 32 : 0,
                                        GetPressureValueISO(UnitsManager.UserPressureUnit))
                                       };
                    PaintCaptions(captionslocal, 3, 2);
                    break;
                // The gross and SGERG methods build their rows through the helpers, passing the
                // category number on. The unit pair starts at 6 for AgaGcmGross2 and at 5 for the
                // other two, which must match where the relative-density row lands in the arrays
                // the helpers build.
                case FluidCategory.AgaGcmGross1:
                case FluidCategory.AgaGcmGross2:
                case FluidCategory.Iso12213Sger:
                    GetCaptionsForAGAGM(fluid.Category);
                    GetValuesForAGAGM(fluid.Category, ref values);
                    captionslocal = GetUnitsForAGAGM(fluid.Category);
                    PaintCaptions(captionslocal, 3, fluid.Category == FluidCategory.AgaGcmGross2 ? 6 : 5);
                    break;
                
                // Ideal gas replaces the isentropic exponent with specific gravity and adds
                // density, compressibility and viscosity. The three unit strings start beside the
                // density row, leaving compressibility with an empty unit.
                case FluidCategory.IdealGas:
                    captions = new[] { 
                                "Molecular Weight:", 
                                "Specific Gravity:", 
                                "Nominal Density:", 
                                "Compressibility: ", 
                                "Viscosity: "};

                          GetValuesForIdealGas(fluid.Category, ref values);
                          captionslocal = new[] { 
                                                UnitsManager.UserDensityUnit.ShortName , 
                                                "" , 
                                                UnitsManager.UserViscosityUnit.ShortName, 
                                              };
                          PaintCaptions(captionslocal, 3, 2);
                    break;
            }
            // Captions and values are painted after any column-3 units, using whatever arrays the
            // switch left behind.
            PaintCaptions(captions, 1);
            PaintCaptions(values, 2);
            page.Document.Add(table);
            
            // The reference-condition note is added after the table, so it prints below it; other
            // categories add nothing.
            switch (fluid.Category)
            {
                case FluidCategory.GasDetail:
                case FluidCategory.AgaGcmGross1:
                case FluidCategory.AgaGcmGross2:
                    var p = new Phrase("Heating value reference conditions are: 60 F, 14.73 psia");
                    page.Document.Add(p);
                    break;
                case FluidCategory.Iso12213MolarComposition:
                case FluidCategory.Iso12213Sger :
                    var p1 = new Phrase("Heating value reference conditions are: 25 C, 0 C, 101.325 kPa");
                    page.Document.Add(p1);
                    break;
            }

            #endregion
        }

        /// <summary>
        /// Replaces the captions field according to the category number. Numbers 2 and 5 give seven
        /// rows, 3 gives eight rows including nitrogen, and any other number leaves a single
        /// placeholder caption.
        /// </summary>
        private void GetCaptionsForAGAGM(int categoryId)
        {
            switch (categoryId)
            {
                case 2:
                case 5: 
                    captions = new[] { "Molecular Weight:", 
                                        "Isentropic Exponent:", 
                                        "Mole Percent Carbon Dioxide (CO2):",
                                        "Mole Percent Carbon Monoxide (CO):",
                                        "Mole Percent Hydrogen (H2):",
                                        "Relative Density (Gr):",
                                        "Heating Value:" };
                    break;
                case 3:
                    captions = new[] { "Molecular Weight:", 
                                        "Isentropic Exponent:", 
                                        "Mole Percent Carbon Dioxide (CO2):",
                                        "Mole Percent Nitrogen (N2):",
                                        "Mole Percent Carbon Monoxide (CO):",
                                        "Mole Percent Hydrogen (H2):",
                                        "Relative Density:",
                                        "Heating Value:" };
                    break;
                default:
                    captions = new[] { "Missing AGACross" };
                    break;
            }
        }

        /// <summary>
        /// Grows the caller's array in place and fills rows from index 2, keeping the two defaults.
        /// The mole percents use four decimals; relative density uses G5, so 0.58123456 prints as
        /// "0.58123".
        /// </summary>
        private void GetValuesForAGAGM(int categoryId, ref string[] values)
        {
            var fluid = page.ReportParams.Fluid;

            switch (categoryId)
            {
                case 2:
                case 5:
                    Array.Resize(ref values, 7);
                    values[2] = fluid.AgaGcmData.MolePercentCo2.ToString("F4");
                    values[3] = fluid.AgaGcmData.MolePercentCo.ToString("F4");
                    values[4] = fluid.AgaGcmData.MolePercentH2.ToString("F4");
                    values[5] = fluid.AgaGcmData.RelativeDensity.ToString("G5");

                    // With no user heating value, index 6 stays null after the resize.
                    if (fluid.AgaGcmData.NullableUserHeatingValue != null)
                        values[6] = fluid.AgaGcmData.NullableUserHeatingValue.Value.ToString("F1");
                    break;
                case 3:
                    Array.Resize(ref values, 8);
                    values[2] = fluid.AgaGcmData.MolePercentCo2.ToString("F4");
                    values[3] = fluid.AgaGcmData.MolePercentN2.ToString("F4");
                    values[4] = fluid.AgaGcmData.MolePercentCo.ToString("F4");
                    values[5] = fluid.AgaGcmData.MolePercentH2.ToString("F4");
                    values[6] = fluid.AgaGcmData.RelativeDensity.ToString("G5");
                    // The eight-row layout takes its heating value from the fluid's enthalpy, not
                    // from the AGA data.
                    values[7] = fluid.Enthalpy.UserValue.ToString("F1");
                    break;
            }
        }

        /// <summary>
        /// Returns a density string and a heating-value string for column 3. Number 5 uses the ISO
        /// references (32 or 0 degrees, pressure from GetPressureValueISO). Numbers 2 and 3 use 60
        /// or 15.56 degrees and GetPressureValue, and any other number returns null.
        /// </summary>
        private string[] GetUnitsForAGAGM(int categoryId)
        {
            var fluid = page.ReportParams.Fluid;
            string[] units = null;
            switch (categoryId)
            {
                case 5:
                    units = new[] { 
                              string.Format( 
                                    densityFormat, 
                                        UnitsManager.UserTemperatureUnit.ShortName,
                                        UnitsManager.UserPressureUnit.ShortName,                                        
                                        UnitsManager.UserTemperatureUnit == 
                                        UnitsManager.DegreesFahrenheit ? 32 : 0,
                                        GetPressureValueISO(UnitsManager.UserPressureUnit)),
                              string.Format( 
                                    heatingFormat,
                                        UnitsManager.UserHVNaturalGas.ShortName,
                                        UnitsManager.UserTemperatureUnit.ShortName,
                                        UnitsManager.UserPressureUnit.ShortName,
                                        UnitsManager.UserTemperatureUnit == 
                                        UnitsManager.DegreesFahrenheit ? 32 : 0,
                                        GetPressureValueISO(UnitsManager.UserPressureUnit))
                                       };
                    break;
                case 2:
                case 3 :
                    units = new[] { 
                              string.Format( 
                                    densityFormat, 
                                        UnitsManager.UserTemperatureUnit.ShortName,
                                        UnitsManager.UserPressureUnit.ShortName,
                                        UnitsManager.UserTemperatureUnit == 
                                        UnitsManager.DegreesFahrenheit ? 60 : 15.56,
                                        GetPressureValue(UnitsManager.UserPressureUnit)),
                              string.Format( 
                                    heatingFormat,
                                        UnitsManager.UserHVNaturalGas.ShortName,
                                        UnitsManager.UserTemperatureUnit.ShortName,
                                        UnitsManager.UserPressureUnit.ShortName,
                                        UnitsManager.UserTemperatureUnit == 
                                         UnitsManager.DegreesFahrenheit ? 60 : 15.56,
                                        GetPressureValue(UnitsManager.UserPressureUnit))
                                       };
                    break;
            }
            return units;
        }

        private void GetValuesForIdealGas(int categoryId, ref string[] values)
        {
            var fluid = page.ReportParams.Fluid;
            const double airMolecularWeight = 28.9625;
            
            // Resizing to five rows keeps molecular weight at index 0 and then overwrites index 1,
            // so the isentropic exponent is replaced.
            Array.Resize(ref values, 5);
            // Specific gravity is molecular weight divided by air's 28.9625, so a molecular weight
            // of 57.925 gives "2.0000000".
            values[1] = (fluid.MolecularWeight / airMolecularWeight).ToString("F7");
            values[2] = ((double)fluid.NullableUserIdealGasDensity.Value).ToString("F7");
            values[3] = fluid.Compressibility.Value.ToString("F7");
            values[4] = fluid.Viscosity.UserValue.ToString("F4");
        }

        /// <summary>
        /// Maps the pressure unit to the reference pressure printed in unit text: 14.73 psi, 101.56
        /// kPa, 0.102 MPa or 1.016 bar. Any other unit falls through to 0.
        /// </summary>
        private double GetPressureValue(UnitsManager.Unit unit)
        {
            double pressure = 0;
            if (unit == UnitsManager.PressurePsi)
            {
                pressure = 14.73;
            }
            else if (unit == UnitsManager.PressureKPa)
            {
                pressure = 101.56;
            }
            else if (unit == UnitsManager.PressureMPa)
            {
                pressure = 0.102;
            }
            else if (unit == UnitsManager.PressureBar)
            {
                pressure = 1.016;
            }
            return pressure;
        }

        /// <summary>
        /// ISO reference pressure: 14.696 psi, 101.325 kPa, 0.101325 MPa or 1.01325 bar. Every
        /// other unit returns 0.
        /// </summary>
        private double GetPressureValueISO(UnitsManager.Unit unit)
        {
            double pressure = 0;
            if (unit == UnitsManager.PressurePsi)
            {
                pressure = 14.696;
            }
            else if (unit == UnitsManager.PressureKPa)
            {
                pressure = 101.325;
            }
            else if (unit == UnitsManager.PressureMPa)
            {
                pressure = 0.101325;
            }
            else if (unit == UnitsManager.PressureBar)
            {
                pressure = 1.01325;
            }
            return pressure;
        }
    }
}
