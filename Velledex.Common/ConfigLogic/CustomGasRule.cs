/*
 * Validates the custom gas data held on a Fluid: molecular weight, a density and compressibility
 * grid, a viscosity list, reference data and the isentropic exponent. Validate clears msg, then
 * runs the checks only when the first reference point has a positive compressibility; otherwise it
 * returns true without checking anything. Each private check appends newline-prefixed text to msg
 * and none of them stops the others, so one call reports every problem it finds. The result is
 * true only when no text was appended. Grid values are compared with evenly spaced expected
 * values, allowing a quarter of a step either way.
 */
using System;
using Velledex.EA.Entities;
using Velledex.Common.Properties;

namespace Velledex.Common.ConfigLogic
{
    /// <summary>
    /// CustomGasRule
    /// </summary>
    public class CustomGasRule : FluidRule, IValidate
    {
        public CustomGasRule(Fluid fluid)
            : base(fluid)
        {
        }

        #region IValidate Members

        /// <summary>
        /// Returns the text built by the last Validate call: empty after a pass, and null if
        /// Validate has not yet run, since msg starts unassigned.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return msg;
            }
        }

        public bool Validate()
        {
            bool true_bool = true;
            msg = string.Empty;

            // If ReferenceData is null or empty, or its first compressibility is zero or negative,
            // no check runs and the gas counts as valid.
            if (fluid.CustomGasData.ReferenceData != null && fluid.CustomGasData.ReferenceData.Count > 0 && fluid.CustomGasData.ReferenceData[0].Compressibility > 0)
            {
                CheckMolecularWeight();
                CheckDensityAndCompressibilityList();
                CheckViscosityList();
                CheckReferenceDataData();

                // This check runs after the list checks, so any isentropic exponent message comes
                // last in msg.
                CheckIsentropicExponent();
                true_bool = (msg.Length == 0);                
            }

            return true_bool;
        }

        #endregion

        #region Private Members

        private void CheckMolecularWeight()
        {
            if (fluid.MolecularWeight <= 0)
            {
                this.msg += "\nIncorrect MolecularWeight value";
            }
        }

        private void CheckDensityAndCompressibilityList()
        {
            // The list length must match exactly, because the checks below index it as rows of
            // NumberOfPressurePoints entries per temperature.
            if (fluid.CustomGasData.Data.Count == CustomGasData.NumberOfDensityPoints)
            {
                // Values are rounded to 3 decimals so tiny floating-point differences at the range
                // edges do not fail. An out-of-range first or last pressure skips all further
                // checks of this list.
                if (Math.Round(fluid.CustomGasData.Data[0].SystemPressure, 3) < Math.Round(fluid.PressureRange.SystemMinimum, 3) ||
                    Math.Round(fluid.CustomGasData.Data[CustomGasData.NumberOfDensityPoints - 1].SystemPressure, 3) > Math.Round(fluid.PressureRange.SystemMaximum, 3))
                {
                    this.msg += "\nIncorrect pressure values in DensityList";
                    return;
                }

                foreach (CustomGasPoint item in fluid.CustomGasData.Data)
                {
                    if (item.Density <= 0 || item.Compressibility <= 0)
                    {
                        // IndexOf gives a position starting at 0, so 1 is added to report the
                        // item's place in the list.
                        this.msg += string.Format("\nIncorrect Density or Compressibility values in {0} item", fluid.CustomGasData.Data.IndexOf(item) + 1);
                    }
                }

                CustomGasPoint point = null;
                // For example, a range of 0 to 100 with 5 temperature points gives a step of 25
                // and a tolerance of 6.25, so point 2 must lie between 43.75 and 56.25.
                double tempStep = (fluid.TemperatureRange.SystemMaximum - fluid.TemperatureRange.SystemMinimum) / (CustomGasData.NumberOfTemperaturePoints - 1);
                double tempError = tempStep * 0.25;

                int index = 0;
                // Only the first point of each temperature row is read; index moves forward by one
                // row each pass.
                for (int i = 0; i < CustomGasData.NumberOfTemperaturePoints; i++)
                {
                    point = fluid.CustomGasData.Data[index];

                    double tempValue = fluid.TemperatureRange.SystemMinimum + tempStep * i;

                    // A point outside the operating range gets only that message, because the
                    // tolerance test is in the else branch.
                    if (!fluid.TemperatureRange.WithinSystemRange(point.SystemTemperature))
                    {
                        this.msg += string.Format("\nTemperature: {0} isn't in the operating range", point.SystemTemperature);
                    }
                    else if (point.SystemTemperature < tempValue - tempError || point.SystemTemperature > tempValue + tempError)
                    {
                        this.msg += string.Format("\nTemperature: {0} is incorrect beetween correct range {1} and {2}", point.SystemTemperature, tempValue - tempError, tempValue + tempError);
                    }
                    index += CustomGasData.NumberOfPressurePoints;
                }

                // Pressures are checked only on the first row, the first NumberOfPressurePoints
                // entries. For example, 0 to 60 with 4 points gives a step of 20 and a tolerance
                // of 5.
                double pressStep = (fluid.PressureRange.SystemMaximum - fluid.PressureRange.SystemMinimum) / (CustomGasData.NumberOfPressurePoints - 1);
                double pressError = pressStep * 0.25;

                for (int i = 0; i < CustomGasData.NumberOfPressurePoints; i++)
                {
                    point = fluid.CustomGasData.Data[i];

                    double pressValue = fluid.PressureRange.SystemMinimum + pressStep * i;

                    if (!fluid.PressureRange.WithinSystemRange(point.SystemPressure))
                    {
                        this.msg += string.Format("\nPressure: {0} isn't in the operating range", point.SystemPressure);
                    }
                    else if (point.SystemPressure < pressValue - pressError || point.SystemPressure > pressValue + pressError)
                    {
                        this.msg += string.Format("\nPressure: {0} is incorrect beetween correct range {1} and {2}", point.SystemPressure, pressValue - pressError, pressValue + pressError);
                    }
                }
            }
            else
            {
                this.msg += "\nThere must be 63 DensityList elements in the list";
            }
        }

        private void CheckViscosityList()
        {
            if (fluid.CustomGasData.ViscosityData.Count == CustomGasData.NumberOfViscosityPoints)
            {
                if (Math.Round(fluid.CustomGasData.ViscosityData[0].Temperature, 3) < Math.Round(fluid.TemperatureRange.SystemMinimum, 3) ||
                    Math.Round(fluid.CustomGasData.ViscosityData[CustomGasData.NumberOfViscosityPoints - 1].Temperature, 3) > Math.Round(fluid.TemperatureRange.SystemMaximum, 3))
                {
                    this.msg += "\nIncorrect temperature values in ViscosityList";
                    return;
                }

                // Each item k is expected at SystemMinimum plus k times step, because value grows
                // by one step per item.
                double step = (fluid.TemperatureRange.SystemMaximum - fluid.TemperatureRange.SystemMinimum) / (CustomGasData.NumberOfViscosityPoints - 1);

                double value = fluid.TemperatureRange.SystemMinimum;
                double error = step * 0.25;

                foreach (ViscosityPoint item in fluid.CustomGasData.ViscosityData)
                {
                    if (item.Viscosity <= 0)
                    {
                        this.msg += string.Format("\nIncorrect Viscosity value in {0} item", fluid.CustomGasData.ViscosityData.IndexOf(item) + 1);
                    }

                    if (!fluid.TemperatureRange.WithinSystemRange(item.Temperature))
                    {
                        // The message shows UserTemperature, while the comparison uses
                        // Temperature.
                        this.msg += string.Format("\nViscosity Temperature: {0} isn't in the operating range", item.UserTemperature);
                    }
                    else if (item.Temperature < value - error || item.Temperature > value + error)
                    {
                        this.msg += string.Format("\nViscosity Temperature: {0} is incorrect beetween correct range {1} and {2}", item.UserTemperature, value - error, value + error);
                    }
                    value += step;
                    
                }
            }
            else
            {
                this.msg += "\nThere must be 5 ViscosityList elements in the list";
            }
        }

        private void CheckIsentropicExponent()
        {
            double minIsentropicExponentValue = 1.0;
            double maxIsentropicExponentValue = 1000000.0;
            // The allowed range is 1 to 1,000,000, ends included; the value is shown with two
            // decimals.
            if (fluid.IsentropicExponent.Value < minIsentropicExponentValue || fluid.IsentropicExponent.Value > maxIsentropicExponentValue)
            {
                this.msg += string.Format(
                    "\nThe Isentropic Exponent of {0:f2} is outside the allowed range of {1} to {2}. " +
                    "Please correct the value and try again", fluid.IsentropicExponent.Value,
                    minIsentropicExponentValue, maxIsentropicExponentValue);
            }            
        }

        private void CheckReferenceDataData()
        {
            if (fluid.CustomGasData.ReferenceData == null || fluid.CustomGasData.ReferenceData.Count == 0)
            {
                this.msg += "\nThere must be 1 ReferenceData elements in the list";
                return;
            }

            // Fails only when both the density and the compressibility of the first reference
            // point are zero or negative.
            if (fluid.CustomGasData.ReferenceData[0].Compressibility <= 0 && fluid.CustomGasData.ReferenceData[0].Density <= 0)
            {
                this.msg += "\nIncorrect Density or Compressibility values in Reference list";
            }
        }

        public bool IsShowMessage
        {
            get {
                return false;
            }
        }

        #endregion
    }
}
