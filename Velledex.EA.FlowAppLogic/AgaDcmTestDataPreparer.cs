/*
 * Loads fixed-size parameter tables from semicolon-separated text files and builds a
 * pressure-temperature grid. Each Create method opens its file by a relative path, which resolves
 * against the process's current directory. It reads one record per line and parses numbers with
 * the invariant culture, so decimals need a period. The methods share no state, can run in any
 * order and return new arrays on each call.
 */
using System;
using System.IO;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.Entities;
using System.Globalization;
using Velledex.EA.FlowAppLogic;


namespace Velledex.EA.FlowAppLogic
{
    public static class AgaDcmTestDataPreparer
    {
        /// <summary>
        /// Fills one entry per line in file order. Fewer than 58 lines leave the trailing entries
        /// null, and a 59th line indexes past the array and throws.
        /// </summary>
        public static EquationOfStateParam[] CreateEqOfStateParam()
        {
            EquationOfStateParam[] eosParam = new EquationOfStateParam[58];

            using (StreamReader sr = new StreamReader("AgaDcmEqOfStateParams.csv"))
            {
                String line;
                int i = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    // A blank line, including a trailing one, makes Double.Parse throw
                    // FormatException. A line with fewer than ten fields throws
                    // IndexOutOfRangeException.
                    string[] fullLine = line.Split(';');
                    eosParam[i] = new EquationOfStateParam();
                    eosParam[i].an = Double.Parse(fullLine[0], CultureInfo.InvariantCulture);
                    eosParam[i].bn = Double.Parse(fullLine[1], CultureInfo.InvariantCulture);
                    eosParam[i].cn = Double.Parse(fullLine[2], CultureInfo.InvariantCulture);
                    eosParam[i].kn = Double.Parse(fullLine[3], CultureInfo.InvariantCulture);
                    eosParam[i].un = Double.Parse(fullLine[4], CultureInfo.InvariantCulture);
                    eosParam[i].gn = Double.Parse(fullLine[5], CultureInfo.InvariantCulture);
                    eosParam[i].qn = Double.Parse(fullLine[6], CultureInfo.InvariantCulture);
                    eosParam[i].fn = Double.Parse(fullLine[7], CultureInfo.InvariantCulture);
                    eosParam[i].sn = Double.Parse(fullLine[8], CultureInfo.InvariantCulture);
                    eosParam[i++].wn = Double.Parse(fullLine[9], CultureInfo.InvariantCulture);
                }
            }

            return eosParam;
        }

        /// <summary>
        /// Column 0 is kept as text and the other eight columns are parsed. As in the reader above,
        /// up to 21 lines fill entries in order.
        /// </summary>
        public static CharacterizationParam[] CreateCharParam()
        {
            CharacterizationParam[] charParam = new CharacterizationParam[21];

            using (StreamReader sr = new StreamReader("AgaDcmCharParams.csv"))
            {
                String line;
                int i = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] fullLine = line.Split(';');
                    charParam[i] = new CharacterizationParam();
                    // Cid is the zero-based line number, so the order of lines in the file fixes
                    // each entry's id.
                    charParam[i].Cid = i;
                    charParam[i].Compound = fullLine[0];
                    charParam[i].MolarMass = Double.Parse(fullLine[1], CultureInfo.InvariantCulture);
                    charParam[i].Energy = Double.Parse(fullLine[2], CultureInfo.InvariantCulture);
                    charParam[i].Size = Double.Parse(fullLine[3], CultureInfo.InvariantCulture);
                    charParam[i].Orientation = Double.Parse(fullLine[4], CultureInfo.InvariantCulture);
                    charParam[i].Quadrupole = Double.Parse(fullLine[5], CultureInfo.InvariantCulture);
                    charParam[i].HighTemp = Double.Parse(fullLine[6], CultureInfo.InvariantCulture);
                    charParam[i].Dipole = Double.Parse(fullLine[7], CultureInfo.InvariantCulture);
                    charParam[i++].Association = Double.Parse(fullLine[8], CultureInfo.InvariantCulture);
                }
            }

            return charParam;
        }

        public static CriticalParam[] CreateCriticalParam()
        {
            CriticalParam[] critParam = new CriticalParam[21];

            using (StreamReader sr = new StreamReader("AgaDcmCritParams.csv"))
            {
                String line;
                int i = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] fullLine = line.Split(';');
                    critParam[i] = new CriticalParam();
                    critParam[i].Tc = Double.Parse(fullLine[0], CultureInfo.InvariantCulture);
                    critParam[i].Pc = Double.Parse(fullLine[1], CultureInfo.InvariantCulture);
                    critParam[i].Vc = Double.Parse(fullLine[2], CultureInfo.InvariantCulture);
                    critParam[i++].Zc = Double.Parse(fullLine[3], CultureInfo.InvariantCulture);
                }
            }

            return critParam;
        }

        public static FluidCoefficients[] CreateIHCParam()
        {
            FluidCoefficients[] ihcParam = new FluidCoefficients[21];

            using (StreamReader sr = new StreamReader("AgaDcmIHCParams.csv"))
            {
                String line;
                int i = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] fullLine = line.Split(';');
                    ihcParam[i] = new FluidCoefficients();
                    ihcParam[i].A = Double.Parse(fullLine[0], CultureInfo.InvariantCulture);
                    ihcParam[i].B = Double.Parse(fullLine[1], CultureInfo.InvariantCulture);
                    ihcParam[i].C = Double.Parse(fullLine[2], CultureInfo.InvariantCulture);
                    ihcParam[i].D = Double.Parse(fullLine[3], CultureInfo.InvariantCulture);
                    ihcParam[i++].E = Double.Parse(fullLine[4], CultureInfo.InvariantCulture);
                }
            }

            return ihcParam;
        }

        /// <summary>
        /// Reads exactly 21 lines and the first 21 fields of each, ignoring anything beyond that. A
        /// shorter file makes ReadLine return null, and the Split call then throws
        /// NullReferenceException. Line i, field j lands in interParam[i, j].
        /// </summary>
        public static double[,] CreateInterParam(string fileName)
        {
            double[,] interParam = new double[21, 21];

            using (StreamReader sr = new StreamReader(fileName))
            {
                for (int i = 0; i < 21; i++)
                {
                    string[] fullLine = sr.ReadLine().Split(';');
                    for (int j = 0; j < 21; j++)
                    {
                        interParam[i, j] = Double.Parse(fullLine[j], CultureInfo.InvariantCulture);
                    }
                }
            }

            return interParam;
        }

        /// <summary>
        /// Replaces both ref arrays with new 63-element arrays holding 7 temperature rows of 9
        /// pressures each. Whatever the caller passed in is discarded.
        /// </summary>
        public static void InstantiatePT(ref double[] p, ref double[] t)
        {
            double pstart = 100;
            // dp = (900 - 100) / 8 = 100, so each row runs 100, 200, ..., 900.
            double dp = (900 - pstart) / 8.0;
            double tstart = -20;
            // dt = (140 + 20) / 6 ≈ 26.667, so the rows sit at -20, about 6.667, 33.333, 60,
            // 86.667, 113.333 and 140. Repeated addition can leave these values slightly off.
            double dt = (140 - tstart) / 6.0;

            p = new double[63];
            t = new double[63];

            int k = 0;
            for (int j = 0; j < 7; j++)
            {
                for (int i = 0; i < 9; i++)
                {
                    // Pressure restarts at pstart on each row's first element and otherwise adds
                    // dp to the previous element, so k must be filled in order.
                    if (i != 0)
                        p[k] = p[k - 1] + dp;
                    else
                        p[k] = pstart;
                    // Temperature steps by dt only on the first element of each later row and is
                    // copied across the rest of that row. For example, k = 9 (j = 1, i = 0) gets p
                    // = 100 and t ≈ 6.667.
                    if (j != 0)
                    {
                        if (i == 0)
                            t[k] = t[k - 1] + dt;
                        else
                            t[k] = t[k - 1];
                    }
                    else
                        t[k] = tstart;
                    k++;
                }
            }
        }
    }
}
