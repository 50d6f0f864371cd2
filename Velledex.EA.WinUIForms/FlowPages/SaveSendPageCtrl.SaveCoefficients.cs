/*
 * Turns fitted coefficient sets into flat lists of labelled rows and saves any such list as a CSV
 * file chosen by the user; two button handlers sit alongside. The four Add* methods each append a
 * fixed sequence of rows to the caller's shared allValues list, so the order in which they are
 * called decides the row order in the output. Each fills missing data with default rows and
 * returns the coefficient object it read, or null when only defaults were written. OutputToCsv
 * writes each row in a form picked by the runtime type of its value. The handlers run a saturation
 * calculation over a test-data file and send the user to the configuration screen for the current
 * fluid.
 */
using System;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using Velledex.EA.WinUIForms.Properties;
using Velledex.Common;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.FlowPages
{
    public partial class SaveSendPageCtrl : XtraUserControl
    {
        #region "SaveCoeff"

        /// <summary>
        /// Appends enthalpy rows for f.H: NPEh-1, Pmin, NTEh-1 and Smin with reserved rows between
        /// them, then up to 4 Cph, up to 4 Cth, up to 25 Ch and Kfnorh. sF is the numeric format
        /// string for doubles, and sInt32Bit and sFloat are the labels written in each row's third
        /// column. The full layout, and the layout for a missing f.H, is 10 + 4 + 4 + 25 + 1 = 44
        /// rows.
        /// </summary>
        private static Velledex.EA.Entities.ICalculatedCoeff AddEnthalpyCoefficients(List<TestValue> allValues, string sInt32Bit, string sF, string sFloat, uint Max30, uint Max31, Fluid f)
        {
            // Holds the first coefficient of a series after scaling by Max30; it stays a double
            // and is formatted with sF, unlike the later terms.
            double value;
            ICalculatedCoeff h = f.H;
            if (h != null)
            {
                allValues.Add(new TestValue("NPEh-1", h.PolyOrder1.ToString("d"), sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                // InvariantCulture keeps '.' as the decimal separator whatever the UI culture is,
                // so a value cannot bring an extra comma into the CSV line.
                allValues.Add(new TestValue("Pmin", h.MinValue1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("NTEh-1", h.PolyOrder2.ToString("d"), sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Smin", h.MinValue2.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                if (h.Coeff1 != null)
                {
                    // The first term is scaled by Max30 and written as a float row; every later
                    // term is scaled by Max31 and cast to int.
                    value = h.Coeff1[0] * Max30;
                    allValues.Add(new TestValue("Cph[1] x 2^30", value.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                    // Math.Min caps the output at Cph[1]..Cph[4], so extra elements are dropped; a
                    // shorter array gives fewer rows and is not padded.
                    for (int i = 1; i < Math.Min(4, h.Coeff1.Length); i++)
                    {
                        // The cast truncates toward zero. For example, with Max31 = 1000, 0.2567
                        // becomes 256 and -0.2567 becomes -256. The product must fit in an int for
                        // the result to mean anything.
                        int value2 = (int)(h.Coeff1[i] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cph[{0}] x 2^31", i + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                else
                {
                    // A null Coeff1 still emits four Cph placeholder rows with the text "0.0", so
                    // the Cth and Ch rows keep the positions they would have for a full array.
                    allValues.Add(new TestValue("Cph[1] x 2^30", "0.0", sFloat));
                    for (int j = 1; j < 4; j++)
                    {
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cph[{0}] x 2^31", j + 1), "0.0", sInt32Bit));
                    }
                }
                if (h.Coeff2 != null)
                {
                    value = h.Coeff2[0] * Max30;
                    allValues.Add(new TestValue("Cth[1] x 2^30", value.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                    for (int k = 1; k < Math.Min(4, h.Coeff2.Length); k++)
                    {
                        int value2 = (int)(h.Coeff2[k] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cth[{0}] x 2^31", k + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                else
                {
                    allValues.Add(new TestValue("Cth[1] x 2^30", "0.0", sFloat));
                    for (int l = 1; l < 4; l++)
                    {
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cth[{0}] x 2^31", l + 1), "0.0", sInt32Bit));
                    }
                }
                if (h.Coeff3 != null)
                {
                    // Unlike Cph and Cth, every Ch term, the first included, is scaled by Max31,
                    // and at most 25 rows are written.
                    for (int m = 0; m < Math.Min(25, h.Coeff3.Length); m++)
                    {
                        int value2 = (int)(h.Coeff3[m] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Ch[{0}] x 2^31", m + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                else
                {
                    for (int n = 0; n < 25; n++)
                    {
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Ch[{0}] x 2^31", n + 1), "0.0", sInt32Bit));
                    }
                }
                // The normalisation factor always closes the enthalpy block, whether it comes from
                // data or from the default branch.
                allValues.Add(new TestValue("Kfnorh", h.NormFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            else
            {
                // Defaults for a missing f.H: both polynomial orders are "4", both minimums are
                // "1.0", every coefficient is "0.0" and the factor is "1.0", in the same 44-row
                // order as the populated branch.
                allValues.Add(new TestValue("NPEh-1", "4", sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Pmin", "1.0", sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("NTEh-1", "4", sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Smin", "1.0", sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Cph[1] x 2^30", "0.0", sFloat));
                for (int i = 1; i < 4; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cph[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                allValues.Add(new TestValue("Cth[1] x 2^30", "0.0", sFloat));
                for (int i = 1; i < 4; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cth[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                for (int i = 0; i < 25; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Ch[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                allValues.Add(new TestValue("Kfnorh", "1.0", sFloat));
            }

            // The caller gets f.H back unchanged; a null return means this block holds only
            // default rows.
            return h;
        }

        /// <summary>
        /// Appends compressibility rows from f.Z, or from f.Rho when Z is null, always under the z
        /// labels. Unlike the enthalpy block, these loops have no cap, so the row count follows the
        /// array lengths. Null arrays are padded to 8 Cpz, 6 Ctz and 63 Cz rows. With no source at
        /// all, the 88 default rows are 10 + 8 + 6 + 63 + 1.
        /// </summary>
        private static Velledex.EA.Entities.ICalculatedCoeff AddCompressibilityCoefficients(List<TestValue> allValues, string sInt32Bit, string sF, string sFloat, uint Max30, uint Max31, Fluid f)
        {
            double value;
            ICalculatedCoeff icalculatedCoeff = null;
            // Z takes precedence; Rho is read only when Z is null, and both rows are written with
            // the same row layout.
            if (f.Z != null)
            {
                icalculatedCoeff = f.Z;
            }
            else if (f.Rho != null)
            {
                icalculatedCoeff = f.Rho;
            }

            if (icalculatedCoeff != null)
                {
                allValues.Add(new TestValue("NPEz-1", icalculatedCoeff.PolyOrder1.ToString("d"), sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Pmin", icalculatedCoeff.MinValue1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("NTEz-1", icalculatedCoeff.PolyOrder2.ToString("d"), sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Smin", icalculatedCoeff.MinValue2.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                if (icalculatedCoeff.Coeff1 != null)
                {
                    value = icalculatedCoeff.Coeff1[0] * Max30;
                    allValues.Add(new TestValue("Cpz[1] x 2^30", value.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                    // There is no upper bound here, so a Coeff1 of length 10 emits
                    // Cpz[1]..Cpz[10]. A later reader that expects a fixed layout would see every
                    // following row shifted.
                    for (int i = 1; i < icalculatedCoeff.Coeff1.Length; i++)
                    {
                        int value2 = (int)(icalculatedCoeff.Coeff1[i] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cpz[{0}] x 2^31", i + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                else
                {
                    allValues.Add(new TestValue("Cpz[1] x 2^30", "0.0", sFloat));
                    // The padding count of 8 matches the default branch below, so the Ctz rows
                    // land where they would when no coefficient object exists.
                    for (int j = 1; j < 8; j++)
                    {
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cpz[{0}] x 2^31", j + 1), "0.0", sInt32Bit));
                    }
                }
                if (icalculatedCoeff.Coeff2 != null)
                {
                    value = icalculatedCoeff.Coeff2[0] * Max30;
                    allValues.Add(new TestValue("Ctz[1] x 2^30", value.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                    for (int k = 1; k < icalculatedCoeff.Coeff2.Length; k++)
                    {
                        int value2 = (int)(icalculatedCoeff.Coeff2[k] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Ctz[{0}] x 2^31", k + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                else
                {
                    allValues.Add(new TestValue("Ctz[1] x 2^30", "0.0", sFloat));
                    for (int l = 1; l < 6; l++)
                    {
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Ctz[{0}] x 2^31", l + 1), "0.0", sInt32Bit));
                    }
                }
                if (icalculatedCoeff.Coeff3 != null)
                {
                    // All Cz terms use Max31 with no separate first-term scaling, the same pattern
                    // as the Ch rows in the enthalpy block.
                    for (int m = 0; m < icalculatedCoeff.Coeff3.Length; m++)
                    {
                        int value2 = (int)(icalculatedCoeff.Coeff3[m] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cz[{0}] x 2^31", m + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                else
                {
                    for (int n = 0; n < 63; n++)
                    {
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cz[{0}] x 2^31", n + 1), "0.0", sInt32Bit));
                    }
                }
                allValues.Add(new TestValue("Kfnorz", icalculatedCoeff.NormFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            else
            {
                // Defaults used when both Z and Rho are null: NPEz-1 is "8" and NTEz-1 is "6",
                // with "1.0" minimums, zero coefficients and a factor of "1.0".
                allValues.Add(new TestValue("NPEz-1", "8", sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Pmin", "1.0", sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("NTEz-1", "6", sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Smin", "1.0", sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Cpz[1] x 2^30", "0.0", sFloat));
                for (int i = 1; i < 8; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cpz[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                allValues.Add(new TestValue("Ctz[1] x 2^30", "0.0", sFloat));
                for (int i = 1; i < 6; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Ctz[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                for (int i = 0; i < 63; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cz[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                allValues.Add(new TestValue("Kfnorz", "1.0", sFloat));
            }

            return icalculatedCoeff;
        }

        /// <summary>
        /// Appends viscosity rows from f.Mu. This block has a single order (NME-1) and a single
        /// minimum (Smin), then the Cm series with its first term scaled by Max30, then the Cu
        /// series scaled entirely by Max31, then Kfnoru. Null arrays are padded to 4 Cm and 5 Cu
        /// rows. A missing Mu gives 15 default rows.
        /// </summary>
        private static Velledex.EA.Entities.ICalculatedCoeff AddViscosityCoefficients(List<TestValue> allValues, string sInt32Bit, string sF, string sFloat, uint Max30, uint Max31, Fluid f)
        {
            double value;
            ICalculatedCoeff m = f.Mu;
            if (m != null)
            {
                allValues.Add(new TestValue("NME-1", m.PolyOrder1.ToString("d"), sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Smin", m.MinValue1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                if (m.Coeff1 != null)
                {
                    value = m.Coeff1[0] * Max30;
                    allValues.Add(new TestValue("Cm[1] x 2^30", value.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                    // The loop is not capped, so the number of Cm rows equals Coeff1.Length.
                    for (int i = 1; i < m.Coeff1.Length; i++)
                    {
                        int value2 = (int)(m.Coeff1[i] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cm[{0}] x 2^31", i + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                else
                {
                    allValues.Add(new TestValue("Cm[1] x 2^30", "0.0", sFloat));
                    for (int j = 1; j < 4; j++)
                    {
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cm[{0}] x 2^31", j + 1), "0.0", sInt32Bit));
                    }
                }
                if (m.Coeff2 != null)
                {
                    // Cu starts numbering at 1 from element 0, because no term in this series is
                    // handled separately.
                    for (int k = 0; k < m.Coeff2.Length; k++)
                    {
                        int value2 = (int)(m.Coeff2[k] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cu[{0}] x 2^31", k + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                else
                {
                    for (int l = 0; l < 5; l++)
                    {
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cu[{0}] x 2^31", l + 1), "0.0", sInt32Bit));
                    }
                }
                allValues.Add(new TestValue("Kfnoru", m.NormFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            else
            {
                // Defaults for a missing Mu: NME-1 is "4", Smin is "1.0", the four Cm and five Cu
                // rows are "0.0" and the factor is "1.0".
                allValues.Add(new TestValue("NME-1", "4", sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Smin", "1.0", sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Cm[1] x 2^30", "0.0", sFloat));
                for (int i = 1; i < 4; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cm[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                for (int i = 0; i < 5; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cu[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                allValues.Add(new TestValue("Kfnoru", "1.0", sFloat));
            }

            return m;
        }

        /// <summary>
        /// Appends discharge-coefficient rows from primaryElement.GenCd; note that primaryElement
        /// comes second in this signature, unlike the Fluid argument of the other Add* methods.
        /// When GenCd exists but Coeff1 or Coeff2 is null, no rows at all are written for that
        /// series, so the Kfnorc row moves up. Only a missing GenCd produces the fixed default
        /// layout.
        /// </summary>
        private static Velledex.EA.Entities.ICalculatedCoeff AddDischargeCoefficients(List<TestValue> allValues, PrimaryElement primaryElement, string sInt32Bit, string sF, string sFloat, uint Max30, uint Max31)
        {
            double value;
            ICalculatedCoeff iCalculatedCoeff = primaryElement.GenCd;
            if (iCalculatedCoeff != null)
            {
                allValues.Add(new TestValue("NRE-1", iCalculatedCoeff.PolyOrder1.ToString("d"), sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Rmin", iCalculatedCoeff.MinValue1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                // This has no else branch, so a null Coeff1 writes no Cr rows here.
                if (iCalculatedCoeff.Coeff1 != null)
                {
                    value = iCalculatedCoeff.Coeff1[0] * Max30;
                    allValues.Add(new TestValue("Cr[1] x 2^30", value.ToString(sF, CultureInfo.InvariantCulture), sFloat));
                    for (int i = 1; i < iCalculatedCoeff.Coeff1.Length; i++)
                    {
                        int value2 = (int)(iCalculatedCoeff.Coeff1[i] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cr[{0}] x 2^31", i + 1), value2.ToString("d"), sInt32Bit));
                    }
                }

                // A null Coeff2 likewise writes no Cc rows, and Kfnorc follows directly.
                if (iCalculatedCoeff.Coeff2 != null)
                {
                    for (int j = 0; j < iCalculatedCoeff.Coeff2.Length; j++)
                    {
                        int value2 = (int)(iCalculatedCoeff.Coeff2[j] * Max31);
                        allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cc[{0}] x 2^31", j + 1), value2.ToString("d"), sInt32Bit));
                    }
                }
                allValues.Add(new TestValue("Kfnorc", iCalculatedCoeff.NormFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
            }
            else
            {
                // Defaults for a missing GenCd: NRE-1 is "6", Rmin is "1.0", six Cr and seven Cc
                // rows are "0.0" and the factor is "1.0", 19 rows in all.
                allValues.Add(new TestValue("NRE-1", "6", sInt32Bit));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Rmin", "1.0", sFloat));
                allValues.Add(new TestValue("Reserved", " ", "N/A"));
                allValues.Add(new TestValue("Cr[1] x 2^30", "0.0", sFloat));
                for (int i = 1; i < 6; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cr[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                for (int i = 0; i < 7; i++)
                {
                    allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "Cc[{0}] x 2^31", i + 1), "0.0", sInt32Bit));
                }
                allValues.Add(new TestValue("Kfnorc", "1.0", sFloat));
            }

            // Returns GenCd itself, null when the default rows were written.
            return iCalculatedCoeff;
        }

        #endregion

        /// <summary>
        /// Asks the user for a target file and writes one or more lines per row, depending on what
        /// kind of row it is and the runtime type of its value. A row whose value type matches none
        /// of the branches is skipped without output. Any exception, from the name lookup to the
        /// file write, is reported only through the generic CoeffsNotGenerated message.
        /// </summary>
        private void OutputToCsv(List<TestValue> allValues)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = "csv";
                // The suggested name joins the fluid name and the element type name with no
                // separator; for example, "Water" and "Orifice" give "WaterOrifice.csv". This
                // reads SystemState.Instance, not Owner.State, and a null Fluid or PrimaryElement
                // throws into the catch below.
                saveFileDialog.FileName = $"{SystemState.Instance.Fluid.Name}{SystemState.Instance.PrimaryElement.TypeName}.{saveFileDialog.DefaultExt}";
                saveFileDialog.Filter = "Comma-Separated Files ( *.csv ) |*.CSV|Text Files ( *.txt ) |*.TXT";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FileMode.Create overwrites an existing file. Disposing the writer at the end
                    // of the using block flushes it before the success message is shown.
                    using (StreamWriter sw = new StreamWriter(new FileStream(saveFileDialog.FileName, FileMode.Create)))
                    {
                        // The matching below uses exact GetType() equality, so a subclass of a
                        // listed type, or a nullable or boxed type not listed here, falls through
                        // to the array checks.
                        List<Type> types = new List<Type>(new Type[]
                        {
                            typeof (String),
                            typeof (EAString),
                            typeof (double),
                            typeof (int),
                            typeof (EADouble),
                            typeof (Int64)
                        });

                        foreach (TestValue item in allValues)
                        {
                            // Group rows are headings and are written as a bare description with
                            // no value columns.
                            if (item.Group)
                            {
                                sw.WriteLine(item.Description);
                            }
                            else if (item.Value == null)
                            {
                                // A null value still writes three columns, so the line keeps the
                                // same shape as a scalar row.
                                sw.Write(item.Description);
                                sw.WriteLine(",null,unknown");
                            }
                            else if (types.Contains(item.Value.GetType()))
                            {
                                sw.Write(item.Description);
                                // The rows built by the Add* methods carry already formatted
                                // strings, so they take this branch and are written as they are.
                                // The third column is the Format label, for example the sInt32Bit
                                // text or "N/A".
                                sw.WriteLine($",{item.Value.ToString()},{item.Format.ToString()}");
                            }
                            else if (item.Value.GetType().Equals(typeof (double[])))
                            {
                                double[] a = (double[])item.Value;
                                sw.WriteLine(item.Description);
                                foreach (double d in a)
                                {
                                    // "e18" writes exponent notation with 18 fractional digits, so
                                    // 1.5 becomes 1.500000000000000000e+000, one value per line
                                    // under the description.
                                    sw.WriteLine($"{d.ToString("e18")}");
                                }
                            }
                            else if (item.Value.GetType().Equals(typeof (double[,])))
                            {
                                double[,] a = (double[,])item.Value;
                                sw.WriteLine(item.Description);
                                // The outer loop runs over the second dimension, so each output
                                // line holds one column of the array. For example, a [2,3] array
                                // becomes 3 lines of 2 values, each value followed by a comma, the
                                // last one included.
                                for (int i = 0; i < a.GetLength(1); ++i)
                                {
                                    for (int j = 0; j < a.GetLength(0); ++j)
                                    {
                                        sw.Write($"{a[j, i].ToString("e18")},");
                                    }

                                    sw.WriteLine("");
                                }
                            }
                        }
                    }

                    // The message is shown only when the user confirmed the dialog and the file
                    // was closed without an exception; a cancelled dialog shows nothing.
                    MessageBox.Show("Coefficients have been saved in " + saveFileDialog.FileName,
                                    Resources.ProgramName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                // The exception is discarded, so the user sees the same text whatever failed.
                MessageBox.Show(this,
                                Resources.CoeffsNotGenerated,
                                Resources.ProgramName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a SteamWater97Tsat from the service parameters for the current fluid and primary
        /// element, then processes SaturationTestData.txt from the working directory. For each line
        /// it writes the first field, the second field and Calculate(first field), separated by
        /// tabs, to SaturationOutData.txt, overwriting that file. The second field is only echoed
        /// and never passed to Calculate. A missing file or a bad line throws out of the handler,
        /// because nothing here catches it.
        /// </summary>
        private void superBtn_Click(object sender, EventArgs e)
        {
            FluidParams fluidParams = Owner.State.Svc.GetFluidParamsByFluidEntity(Owner.State.Fluid);
            PrimaryElementParams primaryElementParams = Owner.State.Svc.GetPrimaryElementParamsByPrimaryElementEntity(Owner.State.PrimaryElement);
            SteamWater97Tsat test = new SteamWater97Tsat(fluidParams, primaryElementParams);
            using (StreamReader reader = new StreamReader("SaturationTestData.txt"))
            {
                using (StreamWriter writer = new StreamWriter("SaturationOutData.txt"))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Splitting on single characters keeps empty entries, so two adjacent
                        // separators produce an empty field, and double.Parse rejects it.
                        string[] entries = line.Split(new char[] { ' ', '\t' });
                        // double.Parse uses the current culture, so the decimal separator in the
                        // test file has to match that culture.
                        double dIn = double.Parse(entries[0]);
                        double dDia = double.Parse(entries[1]);
                        writer.WriteLine($"{dIn}\t{dDia}\t{test.Calculate(dIn)}");
                    }
                }
            }
        }


        private void agaButton_Click(object sender, EventArgs e)
        {
            // The flag is raised before any screen switch and cleared at the end of the normal
            // path.
            FlowPagesManager.Instance.AvoidValidatePages = true;
            // For fluids 2, 3 and 5, if that fluid's page reports errors, the user is sent to
            // Preferences instead.
            if ((Owner.State.Fluid.ID == 2 && Owner.agaGcm1PageCtrl != null && !Owner.agaGcm1PageCtrl.ValidateErrorTextOnSave())
                || (Owner.State.Fluid.ID == 3 && Owner.agaGcm2PageCtrl != null && !Owner.agaGcm2PageCtrl.ValidateErrorTextOnSave())
                || (Owner.State.Fluid.ID == 5 && Owner.isoPhysPropPageCtrl != null && !Owner.isoPhysPropPageCtrl.ValidateErrorTextOnSave()))
            {
                Owner.ActivateScreen("Configure / Setup - Configure Flow - Preferences");
                return;
            }

            // IDs 1 and 4 share the composition screen. Any other ID activates no screen, and the
            // method only clears the flag.
            switch (Owner.State.Fluid.ID)
            {
                case 1:
                case 4:
                    Owner.ActivateScreen("Configure / Setup - Configure Flow - Fluid Composition");
                    break;
                case 2:
                    Owner.ActivateScreen("Configure / Setup - Configure Flow - AGA GCM 1");
                    break;
                case 3:
                    Owner.ActivateScreen("Configure / Setup - Configure Flow - AGA GCM 2");
                    break;
                case 5:
                    Owner.ActivateScreen("Configure / Setup - Configure Flow - ISO Phys Prop");
                    break;
            }
            FlowPagesManager.Instance.AvoidValidatePages = false;
        }
    }
}
