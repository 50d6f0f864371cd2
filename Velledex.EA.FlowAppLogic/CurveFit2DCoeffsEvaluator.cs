/*
 * Measures how far a two-dimensional Chebychev curve fit of density or compressibility strays from
 * its reference equation. CalcMaxUncertainty walks an evenly spaced grid of pressure and
 * temperature, 81 by 51 points unless SetPTPoints changes that. At each point it evaluates both
 * the interpolator and the reference and returns the largest relative error in percent. The
 * preparer stored in the generator decides whether the temperature span at each pressure is
 * bounded by a saturation temperature or by steam-water limits. NarrowRange works on its own and
 * shrinks a FluidParams range in place.
 */
using System;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.Chebychev;
using Velledex.Common.ReferenceEquations;
using Velledex.Common.NIST14;

namespace Velledex.EA.FlowAppLogic
{
    public partial class CurveFit2DCoeffsEvaluator : ICurveFitCoeffsEvaluator
    {
		/// <summary>
		/// Grid sizes along pressure and temperature, kept as doubles because they feed the step
		/// divisions directly. Each step divides by the count minus one, so each axis needs at
		/// least two points.
		/// </summary>
		private double pPoints = 81;
        private double tPoints = 51;
        /// <summary>
        /// Per-call helpers chosen in CalcMaxUncertainty from the preparer type. A call sets either
        /// the saturation equation or the steam-water pair, never both.
        /// </summary>
        private ReferenceEquation tSatRefEq;
        private Chebychev2DDataPreparer prep2D;
        private SteamWater97 steamWaterHelper;
        private SteamWaterTemperatureAdjuster steamWaterTemperature;

        /// <summary>
        /// Replaces the grid sizes used by later CalcMaxUncertainty calls; nothing is recomputed
        /// here.
        /// </summary>
        public void SetPTPoints(double pPoints, double tPoints)
        {
            this.pPoints = pPoints;
            this.tPoints = tPoints;
        }

        /// <summary>
        /// Halves the distance from each nominal to its bound and writes the result back into fp.
        /// Example: pnom 100, pmin 20, pmax 300 becomes pmin 60, pmax 200; temperatures change the
        /// same way.
        /// </summary>
        public void NarrowRange(Common.FluidParams fp)
        {
            var difPmin = fp.pnom - fp.pmin;
            var difPmax = fp.pmax - fp.pnom;
            var difTmin = fp.tnom - fp.tmin;
            var difTmax = fp.tmax - fp.tnom;

            fp.pmin = fp.pnom - difPmin / 2;
            fp.pmax = fp.pnom + difPmax / 2;
            fp.tmin = fp.tnom - difTmin / 2;
            fp.tmax = fp.tnom + difTmax / 2;
        }

        /// <summary>
        /// Returns the largest absolute percent deviation between interpolator and reference over
        /// the grid, or 0 if every point matches. When gen.genRho is set the density generator
        /// wins; otherwise the compressibility generator and its equation are used.
        /// </summary>
        public double CalcMaxUncertainty(Common.FluidParams fp, RhoZCoeffs gen)
        {
            new FlowApp3051SMVLogic();
            Chebychev2DCoefGenerator gen2D;
            string refEqName;

            if (IsDensityCoefGeneratorUsed(gen))
            {
                gen2D = (Chebychev2DCoefGenerator) gen.genRho;
                refEqName = fp.densityRefEq;
            }
            else
            {
                gen2D = gen.genZ;
                refEqName = fp.zRefEq;
                // For compressibility fits whose temperature range leaves -200..760, repository 6
                // switches to a separate reference equation name; other repositories keep zRefEq.
                if (fp.tmin < -200 || fp.tmax > 760)
                {
                    if (fp.repositoryId == 6)
                    {
                        refEqName = fp.zRefEqForAirSpecial;
                    }
                }
            }
            var curveFit = new Chebychev2DInterpolator(gen2D);
            var refEq = ReferenceEquationFactoryHelper.Create(fp, new PrimaryElementParams(), refEqName);

            var maxUnc = 0d;
            double pMin;
            double tMin;

            double pStep;
            double tStep;

            double p;
            double t;
            double refRho;
            double mCoef;
            double unc;

            // These helpers are stored on the instance and are cleared here, so a helper set
            // by an earlier call does not carry over to later calls.
            prep2D = (Chebychev2DDataPreparer) ((ChebychevCoefGenerator) gen2D).preparerData;
            mCoef = prep2D.MCoeff;
            tSatRefEq = null;
            steamWaterHelper = null;
            steamWaterTemperature = null;
            // Steam and water preparers get the temperature adjuster, while the DB gas preparer
            // gets a saturation-temperature equation. Other preparers use the plain fp temperature
            // range.
            if (prep2D is Chebychev2DCompressibilitySteamSub2Preparer || prep2D is Chebychev2DDensityWaterPreparer)
            {
                steamWaterHelper = new SteamWater97();
                steamWaterTemperature = new SteamWaterTemperatureAdjuster(steamWaterHelper);
            }
            else if (prep2D is Chebychev2DCompressibilityDBGasPreparer)
            {   // based on repositoryId we decide which reference equation to use
                tSatRefEq = new DBGasSaturationTemperature(fp, null);
            }

            pMin = fp.pmin;
            // Both end points are on the grid: 81 points over 0..800 give a step of 10, so the
            // last point lands on 800.
            pStep = (fp.pmax - fp.pmin)/(this.pPoints - 1);
            for (var iPInd = 0; iPInd < this.pPoints; ++iPInd)
            {
                for (var iTInd = 0; iTInd < this.tPoints; ++iTInd)
                {
                    // p depends only on the outer index, so it is the same for every temperature
                    // in the inner loop.
                    p = pMin + iPInd*pStep;

                    if (tSatRefEq != null)
                    {
                        // The lower temperature becomes the saturation temperature at p only when
                        // fp.tmin lies below it and p/pCrit is at most 0.975 by
                        // Calculator.LessOrEqualS. Otherwise the span starts at fp.tmin. Both the
                        // span and the step can therefore differ per pressure.
                        tMin = (fp.tmin < tSatRefEq.Calculate(p) && Calculator.LessOrEqualS((float)p / (float)prep2D.pCrit, 1 - .025f)) ? tSatRefEq.Calculate(p) : fp.tmin;
                        tStep = (fp.tmax - tMin)/(this.tPoints - 1);
                        t = tMin + iTInd*tStep;
                    }
                    else if(steamWaterTemperature != null )
                    {
                        // Repository 35 takes its lower temperature from
                        // AdjustTemperatureForSuperheatedSteam. Other steam-water fluids keep
                        // fp.tmin and take their upper end from AdjustTemperatureForWater.
                        if (fp.repositoryId == 35)
                        {
                            tMin = steamWaterTemperature.AdjustTemperatureForSuperheatedSteam(p, fp.tmin);
                            tStep = (fp.tmax - tMin) / (this.tPoints - 1);
                            t = tMin + iTInd * tStep;
                        }
                        else
                        {
                            tStep = (steamWaterTemperature.AdjustTemperatureForWater(p, fp.tmax) - fp.tmin) / (this.tPoints - 1);
                            t = fp.tmin + iTInd * tStep;
                        }
                    }
                    else
                    {
                        tStep = (fp.tmax - fp.tmin)/(this.tPoints - 1);
                        t = fp.tmin + iTInd*tStep;
                    }


                    // Fluids matched by NistGasNameToEAMapper.IsOneOf16Gases always use mCoef
                    // times the square root of the reciprocal of the reference value, whichever
                    // generator is in use.
                    if (NistGasNameToEAMapper.IsOneOf16Gases(fp.repositoryId))
                    {
                        refRho = mCoef*Math.Sqrt(1/refEq.Calculate(p, t));
                    }
                    else
                    {
                        refRho = CalculateRefEq(gen, p, mCoef, refEq, t);
                    }

                    // Relative error in percent with the sign dropped: interpolated 99 against
                    // reference 100 gives 1. Only a strictly larger value replaces maxUnc.
                    unc = Math.Abs((curveFit.Interpolate(p, t) - refRho)/refRho*100);
                    if (unc > maxUnc)
                    {
                        maxUnc = unc;
                    }
                }
            }
            return maxUnc;
        }

        /// <summary>
        /// Reference value for one grid point. Density fits take the square root of the equation
        /// result; compressibility fits take mCoeff times the square root of its reciprocal.
        /// </summary>
        double CalculateRefEq(RhoZCoeffs gen, double p, double mCoeff, ReferenceEquation refEq, double tAdj)
        {
            double refRho;
            if (IsDensityCoefGeneratorUsed(gen))
            {
                refRho = Math.Sqrt(refEq.Calculate(p, tAdj));
            }
            else
            {
                // For the AGA DCM with water vapor preparer the coefficient is recomputed at each
                // point. mCoeff is a by-value parameter, so the caller's mCoef stays unchanged.
                if (((ChebychevCoefGenerator)gen.genZ).preparerData is Chebychev2DCompressibilityAgaDcmWithWaterVaporPreparer)
                {
                    mCoeff = CalcMCoeffForAgaDcmWithWaterVapor(refEq, p, tAdj);
                }

                refRho = mCoeff * Math.Sqrt(1 / refEq.Calculate(p, tAdj));
            }
            return refRho;
        }

        /// <summary>
        /// A non-null density generator marks a density fit. This one test picks both the generator
        /// and the reference formula.
        /// </summary>
        bool IsDensityCoefGeneratorUsed(RhoZCoeffs gen)
        {
            return gen.genRho != null;
        }
    }
}
