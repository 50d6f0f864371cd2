/*
 * Appends rows to a caller's list of TestValue entries: one helper for each of four coefficient
 * objects, and one for fluid and primary-element values. Each helper writes its rows in a fixed
 * order, with Reserved filler rows between fields. When a coefficient object or one of its arrays
 * is null, the helper writes "<null>" or "0.0" in the named slots instead. Numbers are formatted
 * with the caller's format string under the invariant culture, so the text does not change with
 * the machine's locale. The helpers only append, so the order in which a caller invokes them sets
 * the order of blocks in the list.
 */
namespace Velledex.EA.WinUIForms.FlowPages
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;

  using DevExpress.XtraEditors;

  using Velledex.EA.Entities;

  public partial class SaveSendPageCtrl : XtraUserControl
  {
    /// <summary>
    /// Writes five header rows, up to four Cph and four Cth values, the Ch table and then Kfnorh.
    /// If hCf is null, the else branch writes the same row names filled with "&lt;null&gt;", so the
    /// block's names and their order stay the same.
    /// </summary>
    private static void AddEnthalpyCoefficients(
      List<TestValue> allValues, string sF, string sFloat, ICalculatedCoeff hCf)
    {
      if (hCf != null)
      {
        // Reserved rows carry " " and "N/A" in place of a value and sFloat; they only hold
        // positions between the real fields.
        allValues.Add(new TestValue("NPEh-1", hCf.PolyOrder1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Pmin", hCf.MinValue1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("NTEh-1", hCf.PolyOrder2.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Smin", hCf.MinValue2.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        if (hCf.Coeff1 != null)
        {
          // Math.Min caps the output at four rows and adds no padding. A Coeff1 of length 6 gives
          // Cph[1]..Cph[4], and one of length 2 gives only Cph[1] and Cph[2].
          for (int k = 0; k < Math.Min(4, hCf.Coeff1.Length); k++)
            allValues.Add(new TestValue("Cph[" + (k + 1) + "]", hCf.Coeff1[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
        }
        else
        {
          for (int k = 0; k < 4; k++)
            allValues.Add(new TestValue("Cph[" + (k + 1) + "]", "<null>", sFloat));
        }
        if (hCf.Coeff2 != null)
        {
          for (int k = 0; k < Math.Min(4, hCf.Coeff2.Length); k++)
            allValues.Add(new TestValue("Cth[" + (k + 1) + "]", hCf.Coeff2[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
        }
        else
        {
          for (int k = 0; k < 4; k++)
            allValues.Add(new TestValue("Cth[" + (k + 1) + "]", "<null>", sFloat));
        }
        // This is a direct cast, so an hCf whose runtime type does not implement ISubproductCoeff
        // throws InvalidCastException here instead of producing a row.
        ISubproductCoeff iSubprodCf = (ISubproductCoeff)hCf;
        if (iSubprodCf.C != null)
        {
          // The exact type test lets through only a rectangular double[,]. A jagged array or any
          // other type produces a single message row instead of the table.
          if (!iSubprodCf.C.GetType().Equals(typeof(double[,])))
            allValues.Add(new TestValue("The array to store the Enthalpy coefficients is not two dimensional", null, null, true));
          else
          {
            string sLine = "Ch";
            double[,] cSub = (double[,])iSubprodCf.C;
            // The header has one T column per index of dimension 1. For a 5x5 array,
            // GetUpperBound(1) is 4, so the header is "Ch,T0,T1,T2,T3,T4".
            for (int j = 0; j <= cSub.GetUpperBound(1); j++)
              sLine += string.Format(",T{0:d}", j);
            allValues.Add(new TestValue(sLine, null, null, true));
            // Each index of dimension 0 becomes one line: "P-k", then every value in e18 format,
            // then sFloat at the end. For example, 1.5 is written as "1.500000000000000000e+000".
            // The whole line goes into the first argument with the flag set to true, unlike the
            // name/value rows above.
            for (int k = 0; k <= cSub.GetUpperBound(0); k++)
            {
              sLine = string.Format("P-{0:d}", k);
              for (int j = 0; j <= cSub.GetUpperBound(1); j++)
                sLine += string.Format(CultureInfo.InvariantCulture, ",{0:e18}", cSub[k, j]);
              sLine += "," + sFloat;
              allValues.Add(new TestValue(sLine, null, null, true));
            }
          }
        }
        else
        {
          // The placeholder table assumes a 5x5 shape. It puts the header in the name and each
          // row's text in the second argument, which differs from how the computed rows are laid
          // out.
          allValues.Add(new TestValue("Ch,T0,T1,T2,T3,T4", "", null, true));
          for (int k = 0; k < 5; k++)
            allValues.Add(new TestValue(string.Format("P-{0:d}", k), "<null>,<null>,<null>,<null>,<null>", sFloat));
        }
        allValues.Add(new TestValue("Kfnorh", hCf.NormFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      }
      else
      {
        allValues.Add(new TestValue("NPEh-1", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Pmin", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("NTEh-1", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Smin", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        for (int k = 0; k < 4; k++)
          allValues.Add(new TestValue("Cph[" + (k + 1) + "]", "<null>", sFloat));
        for (int k = 0; k < 4; k++)
          allValues.Add(new TestValue("Cth[" + (k + 1) + "]", "<null>", sFloat));
        allValues.Add(new TestValue("Ch,T0,T1,T2,T3,T4", "", null, true));
        for (int k = 0; k < 5; k++)
          allValues.Add(new TestValue(string.Format("P-{0:d}", k), "<null>,<null>,<null>,<null>,<null>", sFloat));
        allValues.Add(new TestValue("Kfnorh", "<null>", sFloat));
      }
    }

    /// <summary>
    /// Has the same structure as the Cph/Cth block, but with Cpz, Ctz, the Cz table and Kfnorz. The
    /// null fallbacks are sized 9 for Cpz, 6 for Ctz and 9 by 7 for the table.
    /// </summary>
    private static void AddCompressibilityCoefficients(
      List<TestValue> allValues, string sF, string sFloat, ICalculatedCoeff zCf)
    {
      if (zCf != null)
      {
        allValues.Add(new TestValue("NPEz-1", zCf.PolyOrder1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Pmin", zCf.MinValue1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("NTEz-1", zCf.PolyOrder2.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Smin", zCf.MinValue2.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        if (zCf.Coeff1 != null)
        {
          // Unlike Cph, this loop has no cap: every element of Coeff1 becomes a row, so the row
          // count follows the array length.
          for (int k = 0; k < zCf.Coeff1.Length; k++)
            allValues.Add(new TestValue("Cpz[" + (k + 1) + "]", zCf.Coeff1[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
        }
        else
        {
          for (int k = 0; k < 9; k++)
            allValues.Add(new TestValue("Cpz[" + (k + 1) + "]", "<null>", sFloat));
        }
        if (zCf.Coeff2 != null)
        {
          for (int k = 0; k < zCf.Coeff2.Length; k++)
            allValues.Add(new TestValue("Ctz[" + (k + 1) + "]", zCf.Coeff2[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
        }
        else
        {
          for (int k = 0; k < 6; k++)
            allValues.Add(new TestValue("Ctz[" + (k + 1) + "]", "<null>", sFloat));
        }
        // Same direct cast as in the first block; a zCf without ISubproductCoeff throws here.
        ISubproductCoeff iSubprodCf = (ISubproductCoeff)zCf;
        if (iSubprodCf.C != null)
        {
          if (!iSubprodCf.C.GetType().Equals(typeof(double[,])))
            allValues.Add(new TestValue("The array to store the Compressibility coefficients is not two dimensional", null, null, true));
          else
          {
            string sLine = "Cz";
            double[,] cSub = (double[,])iSubprodCf.C;
            for (int j = 0; j <= cSub.GetUpperBound(1); j++)
              sLine += string.Format(",T{0:d}", j);
            allValues.Add(new TestValue(sLine, null, null, true));
            for (int k = 0; k <= cSub.GetUpperBound(0); k++)
            {
              sLine = string.Format("P-{0:d}", k);
              for (int j = 0; j <= cSub.GetUpperBound(1); j++)
                sLine += string.Format(CultureInfo.InvariantCulture, ",{0:e18}", cSub[k, j]);
              sLine += "," + sFloat;
              allValues.Add(new TestValue(sLine, null, null, true));
            }
          }
        }
        else
        {
          // Unlike the Ch placeholder, this header puts "Cz" in the name and the column list
          // "T0..T6" in the value.
          allValues.Add(new TestValue("Cz", "T0,T1,T2,T3,T4,T5,T6", null, true));
          for (int k = 0; k < 9; k++)
            allValues.Add(new TestValue(string.Format("P-{0:d}", k), "<null>,<null>,<null>,<null>,<null>,<null>,<null>", sFloat));
        }
        allValues.Add(new TestValue("Kfnorz", zCf.NormFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      }
      else
      {
        // Writes the same names as the non-null branch with default sizes, so a missing zCf still
        // yields 9 Cpz rows, 6 Ctz rows and 9 table rows.
        allValues.Add(new TestValue("NPEz-1", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Pmin", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("NTEz-1", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Smin", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        for (int k = 0; k < 9; k++)
          allValues.Add(new TestValue("Cpz[" + (k + 1) + "]", "<null>", sFloat));
        for (int k = 0; k < 6; k++)
          allValues.Add(new TestValue("Ctz[" + (k + 1) + "]", "<null>", sFloat));
        allValues.Add(new TestValue("Cz", "T0,T1,T2,T3,T4,T5,T6", null, true));
        for (int k = 0; k < 9; k++)
          allValues.Add(new TestValue(string.Format("P-{0:d}", k), "<null>,<null>,<null>,<null>,<null>,<null>,<null>", sFloat));
        allValues.Add(new TestValue("Kfnorz", "<null>", sFloat));
      }
    }

    /// <summary>
    /// Writes only one minimum value and two uncapped coefficient arrays, with no subproduct table.
    /// When an array is null, it falls back to 4 Cm rows or 6 Cu rows.
    /// </summary>
    private static void AddViscosityCoefficients(
      List<TestValue> allValues, string sF, string sFloat, ICalculatedCoeff muCf)
    {
      if (muCf != null)
      {
        allValues.Add(new TestValue("NME-1", muCf.PolyOrder1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        // This block has a single Smin row, followed by one Reserved row and then the coefficient
        // arrays.
        allValues.Add(new TestValue("Smin", muCf.MinValue1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        if (muCf.Coeff1 != null)
        {
          for (int k = 0; k < muCf.Coeff1.Length; k++)
            allValues.Add(new TestValue("Cm[" + (k + 1) + "]", muCf.Coeff1[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
        }
        else
        {
          for (int k = 0; k < 4; k++)
            allValues.Add(new TestValue("Cm[" + (k + 1) + "]", "<null>", sFloat));
        }
        if (muCf.Coeff2 != null)
        {
          for (int k = 0; k < muCf.Coeff2.Length; k++)
            allValues.Add(new TestValue("Cu[" + (k + 1) + "]", muCf.Coeff2[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
        }
        else
        {
          for (int k = 0; k < 6; k++)
            allValues.Add(new TestValue("Cu[" + (k + 1) + "]", "<null>", sFloat));
        }
        allValues.Add(new TestValue("Kfnoru", muCf.NormFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      }
      else
      {
        allValues.Add(new TestValue("NME-1", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Smin", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        for (int k = 0; k < 4; k++)
          allValues.Add(new TestValue("Cm[" + (k + 1) + "]", "<null>", sFloat));
        for (int k = 0; k < 6; k++)
          allValues.Add(new TestValue("Cu[" + (k + 1) + "]", "<null>", sFloat));
        allValues.Add(new TestValue("Kfnoru", "<null>", sFloat));
      }
    }

    /// <summary>
    /// Follows the same layout as the Cm/Cu block, with Rmin, Cr and Cc. A null Coeff1 becomes 7 Cr
    /// rows and a null Coeff2 becomes 8 Cc rows.
    /// </summary>
    private static void AddDischargeCoefficients(List<TestValue> allValues, string sF, string sFloat, ICalculatedCoeff cdCf)
    {
      if (cdCf != null)
      {
        allValues.Add(new TestValue("NRE-1", cdCf.PolyOrder1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Rmin", cdCf.MinValue1.ToString(sF, CultureInfo.InvariantCulture), sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        if (cdCf.Coeff1 != null)
        {
          // Every element is written and nothing is padded, so a non-null array can give more or
          // fewer rows than the 7 written for null.
          for (int k = 0; k < cdCf.Coeff1.Length; k++)
            allValues.Add(new TestValue("Cr[" + (k + 1) + "]", cdCf.Coeff1[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
        }
        else
        {
          for (int k = 0; k < 7; k++)
            allValues.Add(new TestValue("Cr[" + (k + 1) + "]", "<null>", sFloat));
        }
        if (cdCf.Coeff2 != null)
        {
          for (int k = 0; k < cdCf.Coeff2.Length; k++)
            allValues.Add(new TestValue("Cc[" + (k + 1) + "]", cdCf.Coeff2[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
        }
        else
        {
          for (int k = 0; k < 8; k++)
            allValues.Add(new TestValue("Cc[" + (k + 1) + "]", "<null>", sFloat));
        }
        allValues.Add(new TestValue("Kfnorc", cdCf.NormFactor.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      }
      else
      {
        allValues.Add(new TestValue("NRE-1", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        allValues.Add(new TestValue("Rmin", "<null>", sFloat));
        allValues.Add(new TestValue("Reserved", " ", "N/A"));
        for (int k = 0; k < 7; k++)
          allValues.Add(new TestValue("Cr[" + (k + 1) + "]", "<null>", sFloat));
        for (int k = 0; k < 8; k++)
          allValues.Add(new TestValue("Cc[" + (k + 1) + "]", "<null>", sFloat));
        allValues.Add(new TestValue("Kfnorc", "<null>", sFloat));
      }
    }

    /// <summary>
    /// Appends fluid values (Cann, the Cj series, the b1 flag and initial values) and
    /// primary-element values (d and c series). This helper uses "0.0" rather than "&lt;null&gt;"
    /// as its placeholder.
    /// </summary>
    private static void AddSomeCalculatedCoefficients(
        List<TestValue> allValues, PrimaryElement primaryElement, string sF, string sFloat, Fluid f, string sInt)
    {
      // Cann is passed as it is and is not run through sF like the other numbers.
      allValues.Add(new TestValue("Cann", f.Cann, sFloat));
      if (f.Cjt != null)
      {
        // The Cj names count from 0 (Cj-0, Cj-1, ...), whereas the Cph-style names start at 1.
        for (int k = 0; k < f.Cjt.Length; k++)
          allValues.Add(new TestValue(string.Format("Cj-{0}", k), f.Cjt[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
      }
      else
      {
        // If Cjt is null, nine zero rows are written, Cj-0 through Cj-8.
        for (int k = 0; k < 9; k++)
          allValues.Add(new TestValue(string.Format("Cj-{0}", k), "0.0", sFloat));
      }
      if (primaryElement.GenPipeD.Coeff1 != null)
      {
        // Writes one dN row for each element; if Coeff1 is null, two zero rows d0 and d1 are
        // written instead.
        for (int k = 0; k < primaryElement.GenPipeD.Coeff1.Length; k++)
          allValues.Add(new TestValue("d" + k, primaryElement.GenPipeD.Coeff1[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
      }
      else
      {
        for (int k = 0; k < 2; k++)
          allValues.Add(new TestValue("d" + k, "0.0", sFloat));
      }
      if (primaryElement.GenEd2.Coeff1 != null)
      {
        // Always writes exactly three c rows: extra elements are dropped and missing ones are
        // padded. A Coeff1 of length 2 gives c0 and c1 from the array and c2 as "0.0".
        for (int k = 0; k < 3; k++)
        {
          if (k < primaryElement.GenEd2.Coeff1.Length)
            allValues.Add(new TestValue("c" + k, primaryElement.GenEd2.Coeff1[k].ToString(sF, CultureInfo.InvariantCulture), sFloat));
          else
            allValues.Add(new TestValue("c" + k, "0.0", sFloat));
        }
      }
      else
      {
        for (int k = 0; k < 3; k++)
          allValues.Add(new TestValue(string.Format(CultureInfo.InvariantCulture, "c{0}", k), "0.0", sFloat));
      }
      // nB defaults to 1. The first test can clear it and the second sets it back, so when both
      // tests match, the second wins. For example, ID 36 with Phase "GAS" gives 1, and ID 36 with
      // any other phase gives 0. Phase is compared exactly, so case matters.
      int nB = 1;
      if (f.ID == 36 || f.ID == 94 || f.ID == 33 || f.Phase == "LIQUID")
        nB = 0;
      if (f.ID == 35 || f.ID == 16 || f.ID == 1 || f.ID == 2 || f.ID == 3 || f.ID == 4 || f.ID == 5 || f.Phase == "GAS")
        nB = 1;
      // b1 is written as an int with sInt as its type, not sFloat.
      allValues.Add(new TestValue("b1", nB, sInt));
      // These three Reserved rows use "" as their value, unlike the " " used in the coefficient
      // blocks.
      for (int k = 0; k <= 2; k++)
        allValues.Add(new TestValue("Reserved", "", "N/A"));
      // The initial values are formatted with sF under the invariant culture, the same way as the
      // coefficients.
      allValues.Add(new TestValue("rhoi", f.IniRho.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      allValues.Add(new TestValue("Cdi", f.IniCd.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      allValues.Add(new TestValue("Lmui", f.IniLmu.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      allValues.Add(new TestValue("Hi", f.IniH.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      allValues.Add(new TestValue("Pi", f.IniP.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      allValues.Add(new TestValue("Ldi", f.IniLd.ToString(sF, CultureInfo.InvariantCulture), sFloat));
      allValues.Add(new TestValue("Kai", f.IniKa.ToString(sF, CultureInfo.InvariantCulture), sFloat));
    }
  }
}
