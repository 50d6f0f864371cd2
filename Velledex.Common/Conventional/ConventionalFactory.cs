/*
 * Resolves the reference equation by refEqName and pairs a polynomial generator with its preparer.
 * The same parameter object goes to both: the preparer reads the point counts from it and the
 * generator reads the term counts.
 */
using Velledex.Common.ReferenceEquations;

namespace Velledex.Common.Conventional
{
    /// <summary>
    /// Builds the polynomial generator with the data preparer for the equation type and the
    /// reference equation named by refEqName.
    /// </summary>
    public static class ConventionalFactory
    {
        public static Conventional1DCoefGenerator Create(FluidParams fluid, PrimaryElementParams pe, Conventional1DParams pars, string refEqName)
        {
            ReferenceEquation refEq = ReferenceEquationFactoryHelper.Create(fluid, pe, refEqName);
            // One preparer serves every 1D type; it tells the gas expansion factor apart from the
            // temperature equations itself, by EqType.
            return new Conventional1DCoefGenerator(new Conventional1DDataPreparer(fluid, pe, pars, refEq), pars);
        }

        public static Conventional2DCoefGenerator Create(FluidParams fluid, PrimaryElementParams pe, Conventional2DParams pars, string refEqName)
        {
            ReferenceEquation refEq = ReferenceEquationFactoryHelper.Create(fluid, pe, refEqName);
            Conventional2DDataPreparer preparer;
            // The three Joule-Thomson types get preparers that scale the sampled values by the
            // pressure loss ratio, and the two fluid-specific ones also raise grid temperatures to
            // a lower bound. Any other type samples the equation directly.
            switch (pars.EqType)
            {
                case ConventionalPreparerType.JTCoeffSuperheatedSteam:
                    preparer = new Conventional2DJTCoeffSuperheatedSteamPreparer(fluid, pe, pars, refEq);
                    break;
                case ConventionalPreparerType.JTCoeffDBGasNonAir:
                    preparer = new Conventional2DJTCoeffDBGasNonAirPreparer(fluid, pe, pars, refEq);
                    break;
                case ConventionalPreparerType.JTCoeff:
                    preparer = new Conventional2DJTCoeffPreparer(fluid, pe, pars, refEq);
                    break;
                default:
                    preparer = new Conventional2DDataPreparer(fluid, pe, pars, refEq);
                    break;
            }
            return new Conventional2DCoefGenerator(preparer, pars);
        }
    }
}
