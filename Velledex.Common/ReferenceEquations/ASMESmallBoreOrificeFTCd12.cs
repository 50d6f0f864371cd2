using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Discharge coefficient of a small-bore orifice with flange taps (ASME MFC-14M, pipes of 1/2
    /// to 1 1/2 in): C = 0.5991 + 0.0044/D + (0.3155 + 0.0175/D)(b4 + 2 b16)
    /// + sqrt(b / ReD) (0.52/D - 0.192 + (16.48 - 1.16/D)(b4 + 4 b16)), D in inches.
    /// </summary>
    public class ASMESmallBoreOrificeFTCd12 : ReferenceEquation
    {
        private double reynolds;

        public ASMESmallBoreOrificeFTCd12(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            reynolds = pe.reynolds;
        }

        public override void Calculate()
        {
            double b = pe.beta;
            double d = pe.pipeD;
            double b4 = Math.Pow(b, 4);
            double b16 = Math.Pow(b, 16);
            result = 0.5991 + 0.0044 / d + (0.3155 + 0.0175 / d) * (b4 + 2 * b16)
                     + Math.Sqrt(b / reynolds) * (0.52 / d - 0.192 + (16.48 - 1.16 / d) * (b4 + 4 * b16));
        }

        public override double Calculate(double reynoldsNumber)
        {
            reynolds = reynoldsNumber;
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            return Calculate(reynoldsNumber);
        }

        public override string ToString()
        {
            return "ASMESmallBoreOrificeFTCd12";
        }
    }
}
