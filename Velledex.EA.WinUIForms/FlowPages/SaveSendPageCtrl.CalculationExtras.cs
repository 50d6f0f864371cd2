/*
 * Appends rows to a shared list of TestValue entries that describe the coefficient data behind
 * several calculations: enthalpy, compressibility or density, viscosity and Cd. It also appends
 * primary element calibration pairs and user-entered custom liquid density and viscosity grids.
 * Every method is static and only adds to the list it receives, writing a heading row (null value,
 * null format, true flag) before its data rows, so the order of calls fixes the order of sections.
 * Missing objects or arrays become "<null>" placeholder rows, often to a fixed count. Numbers use
 * the invariant culture, with either the caller's sF format or comma-joined e18 strings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.Utils;
using Velledex.EA.WinUIControls;


namespace Velledex.EA.WinUIForms.FlowPages
{
    public partial class SaveSendPageCtrl : XtraUserControl
    {
        /// <summary>
        /// Writes the enthalpy section from f.H. The section is a heading, a point count, one "Set
        /// n" row per point, Kf, the Norp values and the Nort values. P, T and Y are read as
        /// parallel arrays indexed by P's length, so T and Y must hold at least as many entries as
        /// P. The casts assume each property holds a double[]. If f.H is null, every row is written
        /// as a placeholder at fixed counts, so the rows still follow the same label order.
        /// </summary>
        private static void AddEnthalpyCalculationExtras( List<SaveSendPageCtrl.TestValue> allValues, string sF, string sFloat, Fluid f )
        {
            // The null check only guards the assignment, so the local ends up equal to f.H either
            // way.
            ISubproductCoeff isubproductCoeff = null;
            if( f.H != null )
                isubproductCoeff = f.H;
            if( isubproductCoeff != null )
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Enthalpy Calculation Extras", null, null, true ) );
                // All three arrays are needed to emit real data. If any one is missing, the whole
                // point block falls back to placeholders, even when the other two are present.
                if( isubproductCoeff.T != null && isubproductCoeff.Y != null && isubproductCoeff.P != null )
                {
                    double[] p = ( double[] ) isubproductCoeff.P;
                    double[] y = ( double[] ) isubproductCoeff.Y;
                    double[] t = ( double[] ) isubproductCoeff.T;
                    // The count reflects P only and is formatted with the caller's sF format
                    // string.
                    allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", p.Length.ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, P, T, H", null, null, true ) );
                    // Each row joins P, T and Y in that order with e18 formatting. For example,
                    // three points give "Set 1" to "Set 3", and a value of 1.5 prints as
                    // 1.500000000000000000e+000. No padding follows, so the row count equals P's
                    // length.
                    for( int index = 0; index < p.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0:e18},{1:e18},{2:e18}", ( object ) p[index], ( object ) t[index], ( object ) y[index] ), sFloat ) );
                }
                else
                {
                    // Placeholder path with the coefficient present but an array missing: a
                    // "<null>" count followed by 567 rows of three "<null>" fields.
                    allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", "<null>", sFloat ) );
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, P, T, H", null, null, true ) );
                    for( int index = 0; index < 567; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), "<null>,<null>,<null>", sFloat ) );
                }
                // Kf is written whenever the coefficient exists, whether or not the point arrays
                // were present.
                allValues.Add( new SaveSendPageCtrl.TestValue( "Kf", ( object ) isubproductCoeff.Kf.ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Norp", null, null, true ) );
                // Every Norp entry is written with no upper limit. A null Norp gives exactly five
                // placeholder rows numbered from 0.
                if( isubproductCoeff.Norp != null )
                {
                    double[] d = ( double[] ) isubproductCoeff.Norp;
                    for( int index = 0; index < d.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "norp - {0:d}", ( object ) index ), ( object ) d[index].ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                }
                else
                {
                    for( int index = 0; index < 5; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "norp - {0:d}", ( object ) index ), "<null>", sFloat ) );
                }
                // Unlike the Norp section, the Nort heading is written only when Nort is present.
                // In the null case, five "nort" placeholder rows follow the Norp rows directly.
                if( isubproductCoeff.Nort != null )
                {
                    double[] d = ( double[] ) isubproductCoeff.Nort;
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Nort", null, null, true ) );
                    // Output is capped at five entries: eight values give "nort - 0" to "nort -
                    // 4", while three values give 0 to 2 with no padding.
                    for( int index = 0; index < Math.Min( 5, d.Length ); ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), ( object ) d[index].ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                }
                else
                {
                    for( int index = 0; index < 5; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), "<null>", sFloat ) );
                }
            }
            else
            {
                // Full placeholder layout when f.H is null: heading, count, 567 three-field sets,
                // Kf, and five rows each for norp and nort. Here the Nort heading is included.
                allValues.Add( new SaveSendPageCtrl.TestValue( "Enthalpy Calculation Extras", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, P, T, H", null, null, true ) );
                for( int index = 0; index < 567; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), "<null>,<null>,<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Kf", "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Norp", null, null, true ) );
                for( int index = 0; index < 5; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "norp - {0:d}", ( object ) index ), "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Nort", null, null, true ) );
                for( int index = 0; index < 5; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), "<null>", sFloat ) );
            }
        }
        /// <summary>
        /// Writes the compressibility or density section. The coefficient is f.Z if set, otherwise
        /// f.Rho, otherwise the subCf the caller passed in. The phase test can then clear it. The
        /// layout matches the enthalpy section, but the set rows are always padded to 567, and the
        /// placeholder counts are nine for Norp and seven for Nort.
        /// </summary>
        private static void AddCompressibilityDensityCalculationExtras( List<SaveSendPageCtrl.TestValue> allValues, string sF, string sFloat, Fluid f, ISubproductCoeff subCf )
        {
            allValues.Add( new SaveSendPageCtrl.TestValue( "Compressibility/Density Calculation Extras", null, null, true ) );
            if( f.Z != null )
                subCf = f.Z;
            else if( f.Rho != null )
                subCf = f.Rho;
            // The comparison is exact and case-sensitive. A fluid with Phase "LIQUID" and an ID
            // other than 17 always gets the all-placeholder layout, even when Z or Rho holds data.
            if( f.Phase == "LIQUID" && f.ID != 17 )
                subCf = null;
            if( subCf != null )
            {
                // P, T and Y must all be non-null. T and Y are indexed in step with P, so each
                // needs at least as many entries as P, up to 567.
                if( subCf.T != null && subCf.Y != null && subCf.P != null )
                {
                    double[] p = ( double[] ) subCf.P;
                    double[] y = ( double[] ) subCf.Y;
                    double[] t = ( double[] ) subCf.T;
                    // The count reports P's full length, even when more than 567 points exist and
                    // only the first 567 are listed below.
                    allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", p.Length.ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, Pressure, Temperature, Z or Rho", null, null, true ) );
                    // Always writes exactly 567 set rows. Indexes past P's length get
                    // placeholders: with 400 points, Set 1 to Set 400 hold data and Set 401 to Set
                    // 567 read "<null>,<null>,<null>".
                    for( int index = 0; index < 567; ++index )
                        if( index < p.Length )
                            allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0:e18},{1:e18},{2:e18}", ( object ) p[index], ( object ) t[index], ( object ) y[index] ), sFloat ) );
                        else
                            allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), "<null>,<null>,<null>", sFloat ) );
                }
                else
                {
                    // Placeholder block used when any of P, T or Y is missing.
                    allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", "<null>", sFloat ) );
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, Pressure, Temperature, Z or Rho", null, null, true ) );
                    for( int index = 0; index < 567; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), "<null>,<null>,<null>", sFloat ) );
                }
                // Kf comes from whichever coefficient was selected above: f.Z, f.Rho or the
                // passed-in subCf.
                allValues.Add( new SaveSendPageCtrl.TestValue( "Kf", ( object ) subCf.Kf.ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Norp", null, null, true ) );
                if( subCf.Norp != null )
                {
                    double[] d = ( double[] ) subCf.Norp;
                    // All Norp values are written uncapped. The null fallback below writes nine
                    // placeholder rows, which differs from the enthalpy section's five.
                    for( int index = 0; index < d.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "norp - {0:d}", ( object ) index ), ( object ) d[index].ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                }
                else
                {
                    for( int index = 0; index < 9; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "norp - {0:d}", ( object ) index ), "<null>", sFloat ) );
                }
                if( subCf.Nort != null )
                {
                    double[] d = ( double[] ) subCf.Nort;
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Nort", null, null, true ) );
                    // Capped at seven entries, with no padding when fewer exist. As in the
                    // enthalpy section, the Nort heading appears only when Nort is non-null.
                    for( int index = 0; index < Math.Min( 7, d.Length ); ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), ( object ) d[index].ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                }
                else
                {
                    for( int index = 0; index < 7; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), "<null>", sFloat ) );
                }
            }
            else
            {
                // Full placeholder layout when no coefficient was selected or the phase test
                // cleared it: 567 sets, then nine norp and seven nort rows.
                allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, Pressure, Temperature, Z or Rho", null, null, true ) );
                for( int index = 0; index < 567; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), "<null>,<null>,<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Kf", "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Norp", null, null, true ) );
                for( int index = 0; index < 9; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "norp - {0:d}", ( object ) index ), "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Nort", null, null, true ) );
                for( int index = 0; index < 7; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), "<null>", sFloat ) );
            }
        }
        /// <summary>
        /// Writes the viscosity section from f.Mu and returns that same coefficient, which is null
        /// when f.Mu is absent. Only X and Y are used, as two-column "Tr, mu" pairs indexed by X's
        /// length. When the coefficient exists, missing arrays produce no rows at all rather than
        /// placeholders.
        /// </summary>
        private static ISubproductCoeff AddViscosityCalculationExtras( List<SaveSendPageCtrl.TestValue> allValues, string sF, string sFloat, Fluid f )
        {
            ISubproductCoeff isubproductCoeff;
            if( f.Mu != null )
                isubproductCoeff = f.Mu;
            else
                isubproductCoeff = null;
            if( isubproductCoeff != null )
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Viscosity Calculation Extras", null, null, true ) );
                // If X or Y is null, the count, the data heading and the set rows are all skipped,
                // and output continues at Kf.
                if( isubproductCoeff.X != null && isubproductCoeff.Y != null )
                {
                    double[] d1 = ( double[] ) isubproductCoeff.X;
                    double[] d2 = ( double[] ) isubproductCoeff.Y;
                    allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", d1.Length.ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, Tr, mu", null, null, true ) );
                    // One row per X entry, with X and Y joined in e18 form. Two points give "Set
                    // 1" and "Set 2".
                    for( int index = 0; index < d1.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0:e18},{1:e18}", ( object ) d1[index], ( object ) d2[index] ), sFloat ) );
                }
                allValues.Add( new SaveSendPageCtrl.TestValue( "Kf", ( object ) isubproductCoeff.Kf.ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                // Nort and Nortt are written in full with no cap. When either is null, its heading
                // and rows are omitted entirely.
                if( isubproductCoeff.Nort != null )
                {
                    double[] d = ( double[] ) isubproductCoeff.Nort;
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Nort", null, null, true ) );
                    for( int index = 0; index < d.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), ( object ) d[index].ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                }
                if( isubproductCoeff.Nortt != null )
                {
                    double[] d = ( double[] ) isubproductCoeff.Nortt;
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Nortt", null, null, true ) );
                    for( int index = 0; index < d.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nortt - {0:d}", ( object ) index ), ( object ) d[index].ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                }
            }
            else
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Viscosity Calculation Extras", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, Tr, mu", null, null, true ) );
                // The loop runs from 1 to 46 and labels rows index+1, so it emits 46 rows named
                // "Set 2" to "Set 47", each with three "<null>" fields.
                for( int index = 1; index < 47; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), "<null>,<null>,<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Kf", "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Nort", null, null, true ) );
                // Five placeholder rows each for nort and nortt, both under their headings.
                for( int index = 0; index < 5; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Nortt", null, null, true ) );
                for( int index = 0; index < 5; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nortt - {0:d}", ( object ) index ), "<null>", sFloat ) );
            }
            // The returned value is exactly what the section was built from, so it is null
            // whenever f.Mu was null.
            return isubproductCoeff;
        }
        /// <summary>
        /// Writes the Cd section from primaryElement.GenCd as two-column "ReD, Cd" pairs. Set rows
        /// are padded to 46 when data exists. Nort and Nortt rows are padded to seven when present,
        /// or written as five placeholders when absent.
        /// </summary>
        private static void AddCdCalculationExtras( List<SaveSendPageCtrl.TestValue> allValues, PrimaryElement primaryElement, string sF, string sFloat )
        {
            ISubproductCoeff isubproductCoeff;
            if( primaryElement.GenCd != null )
                isubproductCoeff = primaryElement.GenCd;
            else
                isubproductCoeff = null;
            if( isubproductCoeff != null )
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Cd Calculation Extras", null, null, true ) );
                // X and Y are read in parallel by X's length, so Y must be at least as long as X.
                if( isubproductCoeff.X != null && isubproductCoeff.Y != null )
                {
                    double[] d = ( double[] ) isubproductCoeff.X;
                    double[] y = ( double[] ) isubproductCoeff.Y;
                    allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", d.Length.ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, ReD, Cd", null, null, true ) );
                    for( int index = 0; index < d.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0:e18},{1:e18}", ( object ) d[index], ( object ) y[index] ), sFloat ) );
                    // Padding fills up to 46 rows. With 30 points, Set 31 to Set 46 get
                    // "<null>,<null>". With 46 or more points, no padding is added and every point
                    // is listed.
                    if( d.Length < 46 )
                    {
                        for( int length = d.Length; length < 46; ++length )
                            allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( length + 1 ) ), "<null>,<null>", sFloat ) );
                    }
                }
                else
                {
                    // If X or Y is missing, no count and no data heading are written. Only 46
                    // placeholder rows labelled "Set 2" to "Set 47" follow the section heading.
                    for( int index = 1; index < 47; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), "<null>,<null>", sFloat ) );
                }
                allValues.Add( new SaveSendPageCtrl.TestValue( "Kf", ( object ) isubproductCoeff.Kf.ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                if( isubproductCoeff.Nort != null )
                {
                    double[] d = ( double[] ) isubproductCoeff.Nort;
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Nort", null, null, true ) );
                    for( int index = 0; index < d.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), ( object ) d[index].ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                    // Pads Nort to seven rows. With four values, "nort - 4" to "nort - 6" are
                    // placeholders. Longer arrays are written in full.
                    if( d.Length < 7 )
                    {
                        for( int length = d.Length; length < 7; ++length )
                            allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) length ), "<null>", sFloat ) );
                    }
                }
                else
                {
                    // A null Nort gives five placeholder rows with no Nort heading.
                    for( int index = 0; index < 5; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), "<null>", sFloat ) );
                }
                if( isubproductCoeff.Nortt != null )
                {
                    double[] d = ( double[] ) isubproductCoeff.Nortt;
                    allValues.Add( new SaveSendPageCtrl.TestValue( "Nortt", null, null, true ) );
                    for( int index = 0; index < d.Length; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nortt - {0:d}", ( object ) index ), ( object ) d[index].ToString( sF, ( IFormatProvider ) CultureInfo.InvariantCulture ), sFloat ) );
                    // Same padding rule as Nort: short Nortt arrays are filled to seven rows with
                    // "<null>".
                    if( d.Length < 7 )
                    {
                        for( int length = d.Length; length < 7; ++length )
                            allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nortt - {0:d}", ( object ) length ), "<null>", sFloat ) );
                    }
                }
                else
                {
                    // A null Nortt gives five placeholder rows with no heading.
                    for( int index = 0; index < 5; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nortt - {0:d}", ( object ) index ), "<null>", sFloat ) );
                }
            }
            else
            {
                // Layout when GenCd is null: heading, count, data heading, 46 placeholder sets
                // labelled "Set 2" to "Set 47", Kf, and five rows each for nort and nortt under
                // their headings.
                allValues.Add( new SaveSendPageCtrl.TestValue( "Cd Calculation Extras", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "# Points", "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Data Prep Info, ReD, Cd", null, null, true ) );
                for( int index = 1; index < 47; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) ( index + 1 ) ), "<null>,<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Kf", "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Nort", null, null, true ) );
                for( int index = 0; index < 5; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nort - {0:d}", ( object ) index ), "<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Nortt", null, null, true ) );
                for( int index = 0; index < 5; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "nortt - {0:d}", ( object ) index ), "<null>", sFloat ) );
            }
        }
        /// <summary>
        /// Writes the calibrated primary element section. Real calibration pairs appear only for
        /// the specific Category/Type combinations tested below. Every other element, and any
        /// matching element without data, gets 20 placeholder rows.
        /// </summary>
        private static void AddPrimaryElementInformation( List<SaveSendPageCtrl.TestValue> allValues, PrimaryElement primaryElement, string sFloat )
        {
            allValues.Add( new SaveSendPageCtrl.TestValue( "Primary Element Information", null, null, true ) );
            // Since && binds tighter than ||, this holds for four groups: Category 2, Type 20 and
            // Id 2; Category 1 and Type 3; Category 6 and Type 4; or Category 4 and Type 7.
            if( primaryElement.Category == 2 && primaryElement.Type == 20 && primaryElement.Id == 2 || primaryElement.Category == 1 && primaryElement.Type == 3 || primaryElement.Category == 6 && primaryElement.Type == 4 || primaryElement.Category == 4 && primaryElement.Type == 7 )
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Calibrated Primary Element", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Calibrated Primary Data Pairs, Reynold's Number, Cd / K Value", null, null, true ) );
                // CalibrationData is dereferenced without a check, so it must be non-null for
                // matching elements; only its Data collection may be null.
                if( primaryElement.CalibrationData.Data != null )
                {
                    int num = 1;
                    // This hand-written loop matches a foreach. The finally block disposes the
                    // enumerator even if formatting or Add throws.
                    IEnumerator<CalibrationData.CalibrationPoint> enumerator = primaryElement.CalibrationData.Data.GetEnumerator();
                    try
                    {
                        while( enumerator.MoveNext() )
                        {
                            CalibrationData.CalibrationPoint current = enumerator.Current;
                            // Numbering starts at 1 and counts every point, each as Reynolds
                            // number and flow coefficient in e18 form. No padding to 20 follows,
                            // so the row count equals the number of points.
                            allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) num ), ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0:e18},{1:e18}", ( object ) current.PipeReynoldsNumber, ( object ) current.FlowCoefficient ), sFloat ) );
                            ++num;
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
                else
                {
                    // Twenty placeholder rows, "Set 1" to "Set 20".
                    for( int index = 1; index < 21; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) index ), "<null>,<null>", sFloat ) );
                }
            }
            else
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Calibrated Primary Element", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Calibrated Primary Data Pairs, Reynold's Number, Cd / K Value", null, null, true ) );
                for( int index = 1; index < 21; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) index ), "<null>,<null>", sFloat ) );
            }
        }
        /// <summary>
        /// Writes two sections in sequence: custom liquid density for fluid ID 33, then custom
        /// viscosity for ID 33 or 16. Any other ID gets placeholder rows. For the matching IDs,
        /// f.CustomLiquidTData is dereferenced unchecked and must be non-null. Units rows take sAs
        /// as their format argument, while data rows take sFloat.
        /// </summary>
        private static void AddCustomLiquidCustomGas( List<SaveSendPageCtrl.TestValue> allValues, string sFloat, Fluid f, string sAs )
        {
            if( f.ID == 33 )
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Custom Liquid", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Density, Temperature, Density", null, null, true ) );
                // The unit short names are the currently selected Temperature and Density units,
                // joined by a comma, so this row changes with the active unit settings.
                allValues.Add( new SaveSendPageCtrl.TestValue( "Units", ( object ) string.Format( "{0},{1}", ( object ) Velledex.Common.Calc.Units.GetCurrentUnit( "Temperature" ).ShortName, ( object ) Velledex.Common.Calc.Units.GetCurrentUnit( "Density" ).ShortName ), sAs ) );
                // These reference values are formatted with the invariant culture but with the
                // default number format, not e18.
                allValues.Add( new SaveSendPageCtrl.TestValue( "Reference Values", ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0},{1}", ( object ) f.CustomLiquidTData.UserReferenceTemperature, ( object ) f.CustomLiquidTData.UserReferenceDensity ), sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "User-Entered Grid Data, Temperature, Density", null, null, true ) );
                // Only a null point collection leads to placeholders. An empty collection writes
                // no set rows at all.
                if( f.CustomLiquidTData.DensityPoints != null )
                {
                    int num = 1;
                    IEnumerator<LiquidDensityPoint> enumerator = f.CustomLiquidTData.DensityPoints.GetEnumerator();
                    try
                    {
                        while( enumerator.MoveNext() )
                        {
                            LiquidDensityPoint current = enumerator.Current;
                            // The points use the default number format under the invariant
                            // culture, not e18, matching the reference values above.
                            allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0}", ( object ) num ), ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0},{1}", ( object ) current.UserTemperature, ( object ) current.UserDensity ), sFloat ) );
                            ++num;
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
                else
                {
                    // Seven placeholder rows, "Set 1" to "Set 7".
                    for( int index = 1; index < 8; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0}", ( object ) index ), "<null>,<null>", sFloat ) );
                }
            }
            else
            {
                // Placeholder layout for fluids other than ID 33, keeping the same headings,
                // including a two-field Units row.
                allValues.Add( new SaveSendPageCtrl.TestValue( "Custom Liquid", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Density, Temperature, Density", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Units", "<null>,<null>", sAs ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Reference Values", "<null>,<null>", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "User-Entered Grid Data, Temperature, Density", null, null, true ) );
                for( int index = 1; index < 8; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0}", ( object ) index ), "<null>,<null>", sFloat ) );
            }
            // ID 16 is included here but not in the density test above, so for ID 16 the density
            // section is all placeholders while the viscosity section carries data.
            if( f.ID == 33 || f.ID == 16 )
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Custom Viscosity", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Viscosity, Temperature, Viscosity", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Units", ( object ) string.Format( "{0},{1}", ( object ) Velledex.Common.Calc.Units.GetCurrentUnit( "Temperature" ).ShortName, ( object ) Velledex.Common.Calc.Units.GetCurrentUnit( "Viscosity" ).ShortName ), sAs ) );
                // Unlike the density reference values, the temperature here is formatted as e18,
                // and the second field is the literal "N/A".
                allValues.Add( new SaveSendPageCtrl.TestValue( "Reference Values", ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0:e18},{1}", ( object ) f.CustomLiquidTData.UserReferenceTemperature, ( object ) "N/A" ), sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "User-Entered Grid Data, Temperature, Viscosity", null, null, true ) );
                if( f.CustomLiquidTData.ViscosityPoints != null )
                {
                    int num = 1;
                    IEnumerator<LiquidViscosityPoint> enumerator = f.CustomLiquidTData.ViscosityPoints.GetEnumerator();
                    try
                    {
                        while( enumerator.MoveNext() )
                        {
                            LiquidViscosityPoint current = enumerator.Current;
                            // Viscosity points use e18 for both temperature and viscosity, unlike
                            // the density grid's default format.
                            allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0:d}", ( object ) num ), ( object ) string.Format( ( IFormatProvider ) CultureInfo.InvariantCulture, "{0:e18},{1:e18}", ( object ) current.UserTemperature, ( object ) current.UserViscosity ), sFloat ) );
                            ++num;
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
                else
                {
                    // Five placeholder rows, "Set 1" to "Set 5".
                    for( int index = 1; index < 6; ++index )
                        allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0}", ( object ) index ), "<null>,<null>", sFloat ) );
                }
            }
            else
            {
                allValues.Add( new SaveSendPageCtrl.TestValue( "Custom Viscosity", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Viscosity, Temperature, Viscosity", null, null, true ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "Units", "<null>,<null>", sAs ) );
                // The second field keeps the literal "N/A", matching the data branch, rather than
                // "<null>".
                allValues.Add( new SaveSendPageCtrl.TestValue( "Reference Values", "<null>,N/A", sFloat ) );
                allValues.Add( new SaveSendPageCtrl.TestValue( "User-Entered Grid Data, Temperature, Viscosity", null, null, true ) );
                for( int index = 1; index < 6; ++index )
                    allValues.Add( new SaveSendPageCtrl.TestValue( string.Format( "Set {0}", ( object ) index ), "<null>,<null>", sFloat ) );
            }
        }
    }
}
