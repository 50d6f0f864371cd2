/*
 * Provides the shared state and helpers for the gas range validators. The constructor stores the
 * given saturation-temperature calculator, builds a saturation-pressure calculator from the fluid,
 * and keeps the critical values. SetRangeByFluidParams then copies the six range values that a
 * subclass's Validate reads. The remaining helpers edit a FluidParams in place before validation:
 * they nudge nominal, minimum and maximum values that lie within pDelta or tDelta of a saturation
 * or near-critical limit onto that limit or just past it. Critical-temperature bounds take the
 * form factor * tcR - 459.67, for example 1.02 * tcR - 459.67.
 */
namespace Velledex.EA.FlowAppLogic
{
    using System;
    using Velledex.Common;
    using Velledex.Common.Calc;
    using Velledex.Common.ReferenceEquations;
    using Velledex.EA.Entities;

    public abstract class DBGasExtendedValidatorBase
    {
        protected DBGasSaturationTemperature tSat;
        protected DBGasSaturationPressure pSat;

        /// <summary>
        /// Public working copies of the range, valid only after SetRangeByFluidParams has run.
        /// </summary>
        public double pmin;
        public double pmax;
        public double pnom;
        public double tmin;
        public double tmax;
        public double tnom;

        /// <summary>
        /// Taken from the FluidParams given to the constructor. A later Validate call with other
        /// FluidParams does not refresh them.
        /// </summary>
        protected double tcR;
        protected double pc;
        protected double tMaxDippr;

        private const double pDelta = 4.6; // pressure range illegal range boundary modification delta value
        private const double tDelta = 0.6; // temperature range illegal range boundary modification delta value

        public abstract CheckRangeResult Validate(FluidParams fp);

        protected DBGasExtendedValidatorBase(FluidParams fp, DBGasSaturationTemperature tSat, double tMaxDippr)
        {
            this.tSat = tSat;
            this.tMaxDippr = tMaxDippr;
            // Only pSat is built here from fp; tSat comes from the caller.
            this.pSat = new DBGasSaturationPressure(fp);
            this.tcR = fp.tcritR;
            this.pc = fp.pcrit;
        }

        protected void SetRangeByFluidParams(FluidParams fp)
        {
            this.pnom = fp.pnom;
            this.tnom = fp.tnom;
            this.pmin = fp.pmin;
            this.pmax = fp.pmax;
            this.tmin = fp.tmin;
            this.tmax = fp.tmax;
        }

        protected void EnablePressureTemperatureMinMax(CheckRangeResult check) 
        {
            check.PminValidation.Enabled = true;
            check.PmaxValidation.Enabled = true;
            check.TminValidation.Enabled = true;
            check.TmaxValidation.Enabled = true;
        }

        protected double Tsat(double p)
        {
            return this.tSat.Calculate(p);
        }

        protected double Psat(double t)
        {
            return this.pSat.Calculate(t);
        }

        protected double TsatMin(double p1, double p2)
        {
            return Tsat(Math.Min(p1, p2));
        }

        /// <summary>
        /// Casts both sides to float before comparing, matching the float comparisons in the
        /// subclasses.
        /// </summary>
        protected bool LessOrEqualS(double a, double b)
        {
            return Calculator.LessOrEqualS((float)a, (float)b);
        }
        protected bool MoreOrEqualS(double a, double b)
        {
            return Calculator.MoreOrEqualS((float)a, (float)b);
        }
        protected void AdjustPnomIfNoOperatingRangeDefined(FluidParams fp)
        {
            // Example with pc = 1000: pnom = 978 is 3 above 975, so it becomes 974. pnom = 1022 is
            // 3 below 1025, so it becomes 1026. The second test sees the pnom already moved by the
            // first.
            if (Calculator.LessOrEqualD(fp.tnom, 1.02 * tcR - 459.67)) // If T <= 1.02Tc (1.02 * tcR - 459.67), adjust Pin if the closest outside One of the critical pressure ranges (0.975->1.025pc)
            {
                if (Calculator.MoreOrEqualD(fp.pnom, 0.975 * pc) && Calculator.LessOrEqualD(fp.pnom - 0.975 * pc, pDelta))
                    fp.pnom = 0.975 * pc - 1;
                if (Calculator.LessOrEqualD(fp.pnom, 1.025 * pc) && Calculator.LessOrEqualD(1.025 * pc - fp.pnom, pDelta))
                    fp.pnom = 1.025 * pc + 1;
            }
        }
        protected void AdjustTnomIfNoOperatingRangeDefined(FluidParams fp)
        {
            // AdjustTnom runs first, so the tests below see tnom after it may have been lifted to
            // Tsat(pnom) + 0.01. A tnom up to tDelta under the 0.8Tc bound, with pnom above the
            // band, then moves to 1 above that bound.
            this.AdjustTnom(fp);

            // No range is defined versus this inlet conditions (Range1), so ajust Tnom if it is outside the allowed range (boundaries are entered manually)
            if (fp.pnom > 1.025 * pc && Calculator.LessOrEqualD(fp.tnom, 0.8 * tcR - 459.67) && Calculator.LessOrEqualD((0.8 * tcR - 459.67 - fp.tnom), tDelta))
                fp.tnom = 0.8 * tcR - 459.67 + 1;

            // Same nudge against the 1.02Tc bound, applied only when pnom is inside the band.
            if (Calculator.LessOrEqualD(0.975 * pc, fp.pnom) && Calculator.LessOrEqualD(fp.pnom, 1.025 * pc)
                && Calculator.LessOrEqualD(fp.tnom, 1.02 * tcR - 459.67) && Calculator.LessOrEqualD((1.02 * tcR - 459.67 - fp.tnom), tDelta)) // Consider only Range1 here (Pin not in Range2 & Range3)
                    fp.tnom = 1.02 * tcR - 459.67 + 1;// No range is defined versus this inlet conditions (Range1), so ajust Tnom if it is outside the allowed range (boundaries are entered manually)
        }

        protected void ValidatePressureForVersionBeforeNist14(FluidParams fp)
        {
            // Local tmax holds the 1.02Tc bound, and pressure shifts happen only when tmin is
            // below it.
            double tmax = 1.02 * tcR - 459.67;
            if (fp.tmin < tmax)
            {
                double delta;
                if ((float)fp.pmax > (float)(0.975 * pc))
                {
                    // Example with pc = 1000: pmax = 978 gives delta = 3, which is at most 4.6.
                    // pmax becomes 975, pnom drops by 3, and pmin drops by 3 but not below 0.5.
                    delta = fp.pmax - 0.975 * pc;
                    if (Calculator.LessOrEqualD(delta, pDelta))
                    {
                        fp.pmin = Math.Max(fp.pmin - delta, 0.5);
                        fp.pnom = fp.pnom - delta;
                        fp.pmax = 0.975 * pc;
                    }
                }
                // Tested on pmin as possibly lowered above. A pmin up to pDelta under 1.025pc
                // shifts the range up, with pmax capped at 6170.
                if ((float)fp.pmin < (float)(1.025 * pc))
                {
                    delta = 1.025 * pc - fp.pmin;
                    if (Calculator.LessOrEqualD(delta, pDelta))
                    {
                        fp.pmin = 1.025 * pc;
                        fp.pnom = fp.pnom + delta;
                        fp.pmax = Math.Min(fp.pmax + delta, 6170);
                    }
                }
            }
        }
        private void AdjustTmin(FluidParams fp)
        {
            // Example: Tsat(pmin) = 100 and tmin = 99.5 give |99.99 - 99.5| = 0.49, which is at
            // most tDelta, so tmin becomes 100. Unlike AdjustTnom and AdjustTmax, no 0.01 is
            // added.
            double tcur = Tsat(fp.pmin); // Value = TSat(Pin_Min), 
            double dif = tcur - 0.01;
            if ((float)fp.tmin < (float)tcur && LessOrEqualS(Math.Abs(dif - fp.tmin), tDelta))
                fp.tmin = tcur;
        }
        private void AdjustTnom(FluidParams fp)
        {
            double tcur = Tsat(fp.pnom); // Value = TSat(Pin_Nom), 
            double dif = tcur - 0.01;
            if ((float)fp.tnom < (float)tcur && LessOrEqualS(Math.Abs(dif - fp.tnom), tDelta))
                fp.tnom = tcur + 0.01;
        }
        private void AdjustTmax(FluidParams fp)
        {
            double tcur = Tsat(fp.pmax); // Value = TSat(Pin_Max), 
            double dif = tcur - 0.01;
            if ((float)fp.tmax < (float)tcur && LessOrEqualS(Math.Abs(dif - fp.tmax), tDelta))
                fp.tmax = tcur + 0.01;
        }
        protected void ValidateTemperatureForVersionBeforeNist14(FluidParams fp)
        {
            // Each value is snapped to its own saturation temperature first, so the shifts below
            // act on the snapped values.
            AdjustTnom(fp);
            AdjustTmin(fp);
            AdjustTmax(fp);

            // Local tmax holds the 0.8Tc floor for ranges above the band, and local tmin holds the
            // 1.02Tc floor for ranges that overlap it.
            double tmax = 0.8 * tcR - 459.67;
            double tmin = 1.02 * tcR - 459.67;
            double delta;
            if (fp.tmin < tmax && Calculator.MoreOrEqualD(fp.pmin, 1.025 * pc))
            {
                // A tmin up to tDelta short of the floor is lifted onto it. tnom and tmax rise by
                // the same delta, with tmax capped at the smaller of 1562.0 and tMaxDippr.
                delta = tmax - fp.tmin;
                if (Calculator.LessOrEqualD(delta, tDelta))
                {
                    fp.tmin = tmax;
                    fp.tnom = fp.tnom + delta;
                    fp.tmax = Math.Min(fp.tmax + delta, Math.Min(1562.0, tMaxDippr));
                }
            }
            // Uses the same band-overlap test as the first branch of
            // DBGasExtendedTminValidator.Validate, but without float casts on the pressures.
            if (fp.pmin < 1.025 * pc && fp.tmin < (float)tmin && (fp.pmax > 0.975 * pc))
            {
                delta = tmin - fp.tmin;
                if (Calculator.LessOrEqualD(delta, tDelta))
                {
                    fp.tmin = tmin;
                    fp.tnom = fp.tnom + delta;
                    fp.tmax = Math.Min(fp.tmax + delta, Math.Min(1562.0, tMaxDippr));
                }
            }
        }
    }
}
