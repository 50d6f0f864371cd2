/*
 * Computes a heating value on a volume basis. It runs AgaGcm2Compressibility at 14.73 and 60 and
 * takes that object's hydrocarbon heating value Hch and fraction Xch. It adds fixed hydrogen and
 * carbon monoxide contributions and divides by a molar term built from VNORM. It then converts to
 * Btu/ft3 and divides by a density ratio. Both argument-taking overloads ignore their arguments
 * and rerun the parameterless Calculate, so every call repeats the whole computation, including a
 * new compressibility run.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class AgaGcm2Enthalpy : ReferenceEquation
    {
        private double Enthalpy;
        public double HVBtuF3;

        public AgaGcm2Enthalpy(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.HVBtuF3 = 0;
        }

        public override void Calculate()
        {
            double XHC;
            double METHYLENE_GROUP = 0.10155977061d;
            double REF_TEMP_F = 288.7055555555d;
            double T = REF_TEMP_F;
            double R = 8.31451E-03d; // units MJ, Kelvins
            double FIXED_H2 = 285.83; // HVstd of H2 in MJ/kmol
            double FIXED_CO = 282.98; // HVstd of CO in MJ/kmol
            double ENTHALPYSTD14F_MJ, HCVSTDPT_LCV_MJ;

            AgaGcm2Compressibility gcm = new AgaGcm2Compressibility(fluid, pe);
            double VNORM = gcm.Calculate(14.73, 60d);
            double HCVSTD = gcm.Hch; // HCVstd of Hydrocarbon
            // Xch multiplies Hch as given, but molFracH and molFracCO are divided by 100 in the
            // sum below, so those two are taken as percentages.
            XHC = gcm.Xch;
            // CALCULATE STANDARD DENSITY RATIO (NORM/STD)
            ENTHALPYSTD14F_MJ = (VNORM * R * T * (1 + 0.0001027 * (REF_TEMP_F - 298.15))) / METHYLENE_GROUP;
            // CALCULATE DC GROSS HVstd.
            HCVSTDPT_LCV_MJ = (HCVSTD * XHC + FIXED_H2 * (fluid.agaGcmData.molFracH / 100) + FIXED_CO * (fluid.agaGcmData.molFracCO / 100)) / ENTHALPYSTD14F_MJ;
            result = HCVSTDPT_LCV_MJ * 26.839188244036336; // conversion from MJ/m3 to Btu/Ft3

            // The converted heating value is divided by this ratio, so a larger gcm.MR lowers
            // result and a larger VNORM raises it.
            double densityRatio = 144 * gcm.MR * 14.73 / (803072.0345000001 * VNORM);
            result /= densityRatio;
        }

        public override double Calculate(double enthalpy)
        {
            Calculate();
            return result;
        }

        public override double Calculate(double pressure, double temperature)
        {
            Calculate();
            return result;
        }
    }
}
