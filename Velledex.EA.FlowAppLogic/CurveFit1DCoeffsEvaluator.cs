/*
 * Estimates how far a one-dimensional Chebychev density fit strays from its reference equation.
 * CalcMaxUncertainty builds an interpolator from the fitted generator and a reference equation
 * named by the fluid parameters. It picks pressure or temperature as the sampling axis from the
 * preparer's type, samples that range and returns the largest percentage deviation. The range and
 * the preparer are kept in fields that each call overwrites.
 */
using System;
using Velledex.Common.ReferenceEquations;
using Velledex.Common.Chebychev;
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
    public class CurveFit1DCoeffsEvaluator:ICurveFitCoeffsEvaluator
    {
        double points = 46;

        private double min;
        private double max;

        private Chebychev1DDataPreparer prep1D;

        public void NarrowRange(FluidParams fp)
        {
            throw new ApplicationException("Not implemented.");
        }

        public double CalcMaxUncertainty(FluidParams fp, RhoZCoeffs gen)
        {
            string rhoRefEq;
            // The cast throws InvalidCastException if genRho is not a Chebychev1DCoefGenerator.
            Chebychev1DCoefGenerator rhoGen = (Chebychev1DCoefGenerator)(gen.genRho);
            rhoRefEq = fp.densityRefEq;
            Chebychev1DInterpolator intr = new Chebychev1DInterpolator(rhoGen);
            
            ReferenceEquation rho2Eq = ReferenceEquationFactoryHelper.Create(fp, new PrimaryElementParams(), rhoRefEq);

            prep1D = (Chebychev1DDataPreparer)rhoGen.preparerData;

            // Fluid types
            if (prep1D is Chebychev1DDensitySaturatedSteamPreparer)
            {
                min = fp.pmin;
                max = fp.pmax;
            }
            else if ((prep1D is Chebychev1DDensitySaturatedSteamPTPreparer) || (prep1D is Chebychev1DDensityPreparer))
            {
                min = fp.tmin;
                max = fp.tmax;
            }
            else
                throw new ApplicationException("Unsupported fluid.");

            // With points = 46 the range splits into 46 steps, giving about 47 samples. If max is
            // below min, the loop never runs and the result is 0.
            double step = (max - min) / points;
            double maxUncertainty = 0;
            // x accumulates step by repeated addition. Rounding can make the last sample fall just
            // short of max or skip it. If min equals max, step is zero and only min is sampled.
            for (double x = min; x <= max; x += step)
            {
                double area = Math.Sqrt(rho2Eq.Calculate(x));
                double val = 0;
                // Fluid types
                if (prep1D is Chebychev1DDensitySaturatedSteamPreparer)
                {
                    val = intr.EvaluateByP(x);
                }
                else
                {
                    val = intr.EvaluateByT(x);
                }

                // Deviation is in percent relative to the reference value. For example, val = 10.1
                // against area = 10 gives |0.1 / 10 * 100| = 1.
                double uncert = Math.Abs(((val - area) / area) * 100);

                if (uncert > maxUncertainty)
                    maxUncertainty = uncert;

                if (step == 0)
                    break;
            }

            return maxUncertainty;
        }
    }
}
