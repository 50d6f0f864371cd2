/*
 * Chooses a gas expansion factor for a primary element. Liquids get 1; gases use the Buckingham
 * equation or the adiabatic Y1 equation, depending on the actual element diameter. Both helper
 * equations are built once from the same fluid and element parameters. Each Calculate overload
 * stores its pressure ratio in dpOverP before running the shared Calculate().
 */
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class GasExpansionFactorFor1195Y14andY11 : ReferenceEquation
    {
        #region Constructors

        public GasExpansionFactorFor1195Y14andY11(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            y11 = new Buckingham(fluid, pe);
            y14 = new AdiabaticExpansionFactorY1(fluid, pe);
            orificeD = pe.elementD;
            originalOrificeD = pe.actualElementD;
            phase = fluid.phase;
        }

        #endregion

        #region Instance Variables
        private Buckingham y11;
        private AdiabaticExpansionFactorY1 y14;
        private double orificeD;
        private double originalOrificeD; //Deal with the case when orificeD is temperature corrected
        private double dpOverP;
        private string phase;
        #endregion

        #region Public Methods

        public override void Calculate()
        {
            // This is an exact, case-sensitive match, so any other phase string is treated as
            // compressible.
            if (phase == "LIQUID") //Non-compessible fluid
                result = 1;
            else
                if (Calculator.MoreOrEqualS((float)originalOrificeD, 0.066f))
                {
                    // Diameters at or above 0.066, compared as floats by Calculator.MoreOrEqualS,
                    // use Buckingham; smaller diameters use Y1.
                    result = y11.Calculate(dpOverP);
                }
                else //e.g. y14 equation
                    result = y14.Calculate(dpOverP);
        }

        public override double Calculate(double dpOverPressure)
        {
            // Calculate() reads dpOverP, so the ratio must be stored first. Calling Calculate() on
            // its own reuses the last stored ratio, which is 0 before any call.
            dpOverP = dpOverPressure;
            Calculate();
            return result;
        }

        public override double Calculate(double dpOverPressure, double temperature)
        {
            dpOverP = dpOverPressure;
            Calculate();
            return result;
        }
        #endregion
    }
}
