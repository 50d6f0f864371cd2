/*
 * Computes an orifice discharge coefficient from a beta ratio and a Reynolds number, both copied
 * from the primary-element parameters at construction. Callers normally use a Calculate overload
 * that takes a Reynolds number. That overload raises a low Reynolds number to a floor, writes the
 * floor back into the shared parameter object, and then runs the parameterless Calculate, which
 * stores the coefficient in result. CalculateBetaWithTnom uses the base class's thermal-expansion
 * helper to restate both the bore and the pipe diameter at the nominal temperature.
 */
namespace Velledex.Common.ReferenceEquations
{
    using System;

    public class ASMETapOrificeMeterCd9 : ReferenceEquation
    {
        private double betaRatio;
        private double reynolds;

        public ASMETapOrificeMeterCd9(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.betaRatio = pe.beta;
            reynolds = pe.reynolds;
        }

        public override void Calculate()
        {
            double t1, t2, t3;
            // t1 grows as the Reynolds number falls; for beta 0.5 and Reynolds 1e6, 19000·0.5/1e6
            // = 0.0095, and 0.0095^0.8 is about 0.024.
            t1 = Math.Pow(19000.0 * betaRatio / reynolds, 0.8);
            t2 = (0.94 / (1.0 - betaRatio));
            t3 = 0.043 + 0.08 * Math.Pow(Math.E, -10.0 * 1.0) - 0.123 * Math.Pow(Math.E, (-7.0 * 1.0));
            // The Reynolds number appears only as a divisor, so it must be positive; the overloads
            // floor it only when beta is 0.10 or more.
            result = 0.5961 + 0.0261 * Math.Pow(betaRatio, 2) - 0.216 * Math.Pow(betaRatio, 8) + 0.000521 * Math.Pow(betaRatio * 1.0e6 / reynolds, 0.7) + (0.0188 + 0.0063 * t1) * Math.Pow(betaRatio, 3.5) * Math.Pow(1.0e6 / reynolds, 0.3) + t3 * (1.0 - 0.11 * t1) * (Math.Pow(betaRatio, 4) / (1.0 - Math.Pow(betaRatio, 4))) - 0.031 * (t2 - 0.8 * Math.Pow(t2, 1.1)) * Math.Pow(betaRatio, 1.3);
        }

        public double CalculateBetaWithTnom(double t)
        {
            double orificeAt_t = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double orificeAt_tnom = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            // Dividing by the factor at t and multiplying by the factor at tnom restates the
            // diameter at tnom; the pipe gets the same treatment, so the ratio reflects both
            // materials.
            double orificeDatTnom = (pe.elementD / orificeAt_t) * orificeAt_tnom;

            double pipeAt_t = CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            double pipeAt_tnom = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);
            double pipeDatTnom = (pe.pipeD / pipeAt_t) * pipeAt_tnom;

            return orificeDatTnom / pipeDatTnom;
        }

        public override double Calculate(double reynoldsNumber)
        {
            reynolds = reynoldsNumber;
            // For beta from 0.10 to 0.56 the Reynolds number is held at 5000 or more; an input of
            // 3000 is evaluated as 5000, and pe.reynolds is overwritten with that value.
            if (betaRatio >= 0.10 && betaRatio <= 0.56 && reynoldsNumber < 5000.0)
            {
                reynolds = 5000.0;
                pe.reynolds = 5000.0;
            }
            // Above beta 0.56 the floor is 16000·beta², so at beta 0.6 any input below 5760
            // becomes 5760.
            if (betaRatio > 0.56 && reynoldsNumber < 16000.0 * betaRatio * betaRatio)
            {
                reynolds = 16000.0 * betaRatio * betaRatio;
                pe.reynolds = reynolds;
            }
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            double beta_old = betaRatio;
            // The beta restated at the nominal temperature decides which Reynolds floor applies;
            // the stored betaRatio is restored before the coefficient itself is evaluated.
            betaRatio = CalculateBetaWithTnom(temperature);

            reynolds = reynoldsNumber;
            if (betaRatio >= 0.10 && betaRatio <= 0.56 && reynoldsNumber < 5000.0)
            {
                reynolds = 5000.0;
                pe.reynolds = 5000.0;
            }
            if (betaRatio > 0.56 && reynoldsNumber < 16000.0 * betaRatio * betaRatio)
            {
                reynolds = 16000.0 * betaRatio * betaRatio;
                pe.reynolds = reynolds;
            }

            betaRatio = beta_old;   //put it back
            Calculate();
            return result;
        }
    }
}
