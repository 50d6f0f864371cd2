/*
 * Gives a constant discharge coefficient of 0.995 for a machined-inlet venturi; each Reynolds
 * overload clamps an out-of-range Reynolds number into pe.reynolds, then returns the result of the
 * parameterless Calculate.
 */
namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Calculate ASME's 1979 equation for a typical machined venturi tube.
    /// </summary>
    public class ASMEMachinedInletVenturiCd19 : ReferenceEquation
    {
        public ASMEMachinedInletVenturiCd19(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

      
        ///<summary>
        ///Performs the ASME 1979 calculation for C
        ///</summary>
        public override void Calculate()
        {
            result = 0.995;
        }

        public override double Calculate(double reynoldsNumber)
        {
            // An input of 150000 sets pe.reynolds to 200000; in-range inputs leave pe.reynolds
            // unchanged, and the result is 0.995 either way.
            if (reynoldsNumber < 200000) pe.reynolds = 200000;
            if (reynoldsNumber > 2000000) pe.reynolds = 2000000;

            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            if (reynoldsNumber < 200000) pe.reynolds = 200000;
            if (reynoldsNumber > 2000000) pe.reynolds = 2000000;

            Calculate();
            return result;
        }
    }
}
