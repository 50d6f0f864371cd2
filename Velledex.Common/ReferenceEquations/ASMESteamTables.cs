/*
 * Supplies fixed coefficients as public double constants and does nothing else: the class has no
 * methods, fields or state, so its values reach other code only where that code names them. The
 * constants fall into groups by identifier prefix (I, L, B, bb, b, K, a, AA, C, D), and most
 * groups are numbered within themselves.
 */
namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// A static class cannot be instantiated, so values are read as ASMESteamTables.Name. Public
    /// const values are copied into each referencing assembly when it is compiled, so an edited
    /// number reaches other assemblies only after they are rebuilt.
    /// </summary>
    public static class ASMESteamTables
    {
        #region constants

        // coefficients for Tables 5,6 (MPa input): Vcr(p) via R25, R26.
        public const double I1 = 4.260321148;
        public const double L0 = 15.74373327;
        public const double L1 = -34.17061978;
        public const double L2 = 19.31380707;

        /// <summary>
        /// B0 stands alone, followed by runs B01 to B05, B11 to B12 and so on up to B90 to B96,
        /// each run holding between two and seven constants.
        /// </summary>
        public const double B0 = 16.83599274;
        public const double B01 = 28.56067796;
        public const double B02 = -54.38923329;
        public const double B03 = 0.4330662834;
        public const double B04 = -0.6547711697;
        public const double B05 = 0.08565182058;

        public const double B11 = 0.06670375918;
        public const double B12 = 1.388983801;

        public const double B21 = 0.08390104328;
        public const double B22 = 0.02614670893;
        public const double B23 = -0.03373439453;

        public const double B31 = 0.4520918904;
        public const double B32 = 0.1069036614;

        public const double B41 = -0.5975336707;
        public const double B42 = -0.08847535804;

        public const double B51 = 0.5958051609;
        public const double B52 = -0.5159303373;
        public const double B53 = 0.2075021122;

        public const double B61 = 0.1190610271;
        public const double B62 = -0.09867174132;

        public const double B71 = 0.1683998803;
        public const double B72 = -0.05809438001;

        public const double B81 = 0.006552390126;
        public const double B82 = 0.0005710218649;

        /// <summary>
        /// B90 to B96 is the longest B run at seven values, with signs alternating from B90 on and
        /// magnitudes in the thousands.
        /// </summary>
        public const double B90 = 193.6587558;
        public const double B91 = -1388.522425;
        public const double B92 = 4126.607219;
        public const double B93 = -6508.211677;
        public const double B94 = 5745.984054;
        public const double B95 = -2693.088365;
        public const double B96 = 523.5718623;

        /// <summary>
        /// Identifiers are case-sensitive, so bb61, bb71, bb81 and bb82 are separate from B61, B71,
        /// B81 and B82, and the lone b is separate from every B constant; since their values
        /// differ, mixing them up still compiles.
        /// </summary>
        public const double bb61 = 0.4006073948;
        public const double bb71 = 0.08636081627;
        public const double bb81 = -0.8532322921;
        public const double bb82 = 0.3460208861;
        public const double b = 0.7633333333;
        public const double K1 = -7.691234564;
        public const double K2 = -26.08023696;
        public const double K3 = -168.1706546;
        public const double K4 = 64.23285504;
        public const double K5 = -118.9646225;
        public const double K6 = 4.16711732;
        public const double K7 = 20.9750676;
        /// <summary>
        /// Both are doubles, so dividing by them stays in floating point: 1 / K9 gives 0.1666...,
        /// whereas the integer expression 1 / 6 gives 0.
        /// </summary>
        public const double K8 = 1e9;
        public const double K9 = 6.0;

        /// <summary>
        /// The a run is separate from the AA run; the e0 suffix on a6 and a12 multiplies by 10 to
        /// the power 0, so a6 is just 0.65371543.
        /// </summary>
        public const double a1 = 0.8438375405;
        public const double a2 = 0.0005362162162;
        public const double a3 = 1.72;
        public const double a4 = 0.07342278489;
        public const double a5 = 0.04975858870;
        public const double a6 = 0.65371543e0;
        public const double a7 = 0.0000011500;
        public const double a8 = 0.0000151080;
        public const double a9 = 0.14188;
        public const double a10 = 7.002753165;
        public const double a11 = 0.0002995284926;
        public const double a12 = 0.204e0;
        public const double AA11 = 7.982692717;
        public const double AA12 = -0.02616571843;
        public const double AA13 = 0.00152241179;
        public const double AA14 = 0.02284279054;
        public const double AA15 = 242.1647003;
        /// <summary>
        /// AA16 = 1.269716088E-10 is 0.0000000001269716088; AA run magnitudes span from about 1e-14
        /// (AA22) to about 242 (AA15), so rounding them to a fixed number of decimals would turn
        /// the smallest into zero.
        /// </summary>
        public const double AA16 = 1.269716088E-10;
        public const double AA17 = 0.0000002074838328;
        public const double AA18 = 0.0000000217402035;
        public const double AA19 = 1.105710498E-09;
        public const double AA20 = 12.93441934;
        public const double AA21 = 1.308119072E-05;
        public const double AA22 = 6.047626338E-14;

        /// <summary>
        /// C010, C011 and C012 follow C09 in the C0 run and are distinct identifiers from C01 and
        /// C11.
        /// </summary>
        public const double C00 = -6.8399;    //  T0!
        public const double C01 = -0.017226042;
        public const double C02 = -7.77175039e0;
        public const double C03 = 4.20460752e0;
        public const double C04 = -2.76807038e0;
        public const double C05 = 2.10419707e0;
        public const double C06 = -1.14649588e0;
        public const double C07 = 0.223138085e0;
        public const double C08 = 0.116250363e0;
        public const double C09 = -0.0820900544;
        public const double C010 = 0.0194129239;
        public const double C011 = -0.00169470576e0;
        public const double C012 = -4.311577033e0;
        public const double C11 = 0.708636085e0;
        public const double C12 = 12.3679455e0;
        public const double C13 = -12.0389004e0;
        public const double C14 = 5.40437422e0;
        public const double C15 = -0.993865043e0;
        public const double C16 = 0.0627523182e0;
        public const double C17 = -7.74743016e0;
        public const double C21 = -4.29885092e0;
        public const double C22 = 43.1430538e0;
        public const double C23 = -14.1619313e0;
        public const double C24 = 4.04172459e0;
        public const double C25 = 1.55546326e0;
        public const double C26 = -1.66568935e0;
        public const double C27 = 0.324881158e0;
        public const double C28 = 29.3655325e0;
        public const double C31 = 0.00000794841842e0;
        public const double C32 = 80.8859747e0;
        public const double C33 = -83.615338e0;
        public const double C34 = 35.8636517e0;
        public const double C35 = 7.51895954e0;
        public const double C36 = -12.616064e0;
        public const double C37 = 1.09717462;
        public const double C38 = 2.12145492;
        public const double C39 = -0.546529566;
        public const double C310 = 8.32875413;
        public const double C40 = 0.00000275971776;
        public const double C41 = -0.000509073985;
        public const double C50 = 210.636332;
        /// <summary>
        /// Plain literals and the e0 form give the same double, e.g. C62 = 0.369707142e0 equals
        /// 0.369707142.
        /// </summary>
        public const double C60 = 0.05528935335e0;
        public const double C61 = -0.2336365955e0;
        public const double C62 = 0.369707142e0;
        public const double C63 = -0.259641547e0;
        public const double C64 = 0.06828087013e0;
        /// <summary>
        /// From C71 on the signs alternate, and the magnitudes grow to tens of thousands at C76 to
        /// C78.
        /// </summary>
        public const double C70 = -257.1600553;
        public const double C71 = -151.8783715;
        public const double C72 = 22.20723208e0;
        public const double C73 = -180.203957e0;
        public const double C74 = 2357.09622e0;
        public const double C75 = -14623.35698e0;
        public const double C76 = 45429.1663e0;
        public const double C77 = -70535.56432e0;
        public const double C78 = 43815.71428e0;

        /// <summary>
        /// The D group splits into D30 to D34, D40 to D44 and D50 to D52, and the signs alternate
        /// within every run.
        /// </summary>
        public const double D30 = -1.717616747;
        public const double D31 = 3.526389875;
        public const double D32 = -2.690899373e0;
        public const double D33 = 0.9070982605e0;
        public const double D34 = -0.1138791156e0;
        public const double D40 = 1.301023613e0;
        public const double D41 = -2.642777743e0;
        public const double D42 = 1.996765362e0;
        public const double D43 = -0.6661557013e0;
        public const double D44 = 0.08270860589e0;
        public const double D50 = 0.0003426663535e0;
        public const double D51 = -0.001236521258e0;
        public const double D52 = 0.001155018309e0;
        /// <summary>
        /// L is its own constant; C# treats L, L0, L1 and L2 as unrelated names that share only
        /// their spelling.
        /// </summary>
        public const double L = 7.160997524;
        #endregion constants
    }
}
