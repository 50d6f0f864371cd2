using System;
using System.Collections.Generic;
using Velledex.Common;
using Velledex.EA.Entities;
using Math=System.Math;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// Base class for range calculation. The public range getters throw until CalcMinMax has set
    /// IsCalculated.
    /// </summary>
    public class OperatingRanger
    {
        public enum ReturnCode
        {
            PnomIsNotAppropriate,           // SRS_CON_036
            TnomIsNotAppropriate,           // SRS_CON_037
            PnomAndTnomIsNotAppropriate,    // SRS_CON_039
            TnomAndPnomWasNotChanged,       
            TnomInLiquidPhaseButMustBeDecreased,    //SRS_CON_047
            TnomNotInTheLiquidPhase,                //SRS_CON_049
            TnomInTheLiquidPhase,           //SRS_CON_050
            TnomInTheSuperheatedSteamPhaseButMustBeIncreased,   //SRS_CON_051
            PnomIsNotForSaturatedSteam,     //SRS_CON_057 sat steam only
            TnomIsTooLowForThisPnom,         //SRS_CON_059
            PnomIsTooLarge,                 //SRS_CON_067
            PnomOrTnomIsNotAppropriate,     //SRS_CON_068
            AccuracyIsNotComply,
            SuperheatedSteamInExceptionZone, //SRS_CON_064
            TnomMustBeIncreasedInLiquidPhase,
            TnomMustBeDecreased,
            TnomNotInLiquidPhase2,
            PnomMustBeDecreased,
            PnomNotInSuperheatedSteamPhase,
            PnomNotInGasPhase,
            PnomNotInLiquidPhase,
            expg_NotWithinUserDefinedProtocol,
        }
        public bool IsCalculated { get; set; }

        private string exMess = "Calculate Min Max first.";
        protected FluidParams fp;
        public double tmin;
        public double tmax;
        public double tnom;
        public double pmin;
        public double pmax;
        public double pnom;
        protected int fluidId;
        protected List<ReturnCode> retCodes;


        /// <summary>
        /// Initializes a new instance of the <see cref="OperatingRanger"/> class.
        /// </summary>
        /// <param name="fp">The FP.</param>
        /// <param name="fluidId">The fluid id.</param>
        public OperatingRanger(FluidParams fp, int fluidId)
        {
            this.fp = fp;
            this.fluidId = fluidId;
            IsCalculated = false;
            retCodes = new List<ReturnCode>();
            SetMembersByFluidParams(fp);
        }

        /// <summary>
        /// Validates the min max.
        /// </summary>
        /// <param name="fp">The fp.</param>
        /// <returns></returns>
        public static CheckRangeResult ValidateAllFluidsRange(FluidParams fp)
        {
            double pmin = fp.pmin;
            double pmax = fp.pmax;
            double tmin = fp.tmin;
            double tmax = fp.tmax;
            CheckRangeResult check = new CheckRangeResult();
            if ((Single) pmin < 0.5)
            {
                // Each delta is the amount by which the value falls outside its limit. A zero
                // delta means that side passed.
                check.DeltaPmin = 0.5 - pmin;
            }

            if ((Single) pmax > 6170)
            {
                check.DeltaPmax = pmax - 6170;
            }

            // -459.67 °F is absolute zero.
            if ((Single) tmin < -459.67f)
            {
                check.DeltaTmin = -459.67 - tmin;
            }

            if ((Single) tmax > 3500)
            {
                check.DeltaTmax = tmax - 3500;
            }
            return check;
        }

        /// <summary>
        /// Validates the min and max for Pnom and Tnom
        /// </summary>
        /// <param name="fp">The FP.</param>
        /// <returns></returns>
        public virtual CheckRangeResult ValidateNominalsRange(FluidParams fp)
        {
            CheckRangeResult pNomCheckResult = ValidatePNominal(fp);
            CheckRangeResult tNomCheckResult = ValidateTNominal(fp);

            // The pressure result carries the temperature deltas, so a single object reports both
            // nominal checks.
            pNomCheckResult.DeltaTmin = tNomCheckResult.DeltaTmin;
            pNomCheckResult.DeltaTmax = tNomCheckResult.DeltaTmax;

            return pNomCheckResult;
        }

        /// <summary>
        /// Validates the T nominal.
        /// </summary>
        /// <param name="f">The F.</param>
        /// <returns></returns>
        public virtual CheckRangeResult ValidateTNominal(FluidParams f)
        {
            CheckRangeResult check = new CheckRangeResult();

            // FR_005
            if ((Single) f.tnom < -459.67f)
            {
                // For tnom below -459.67, |tnom| - 459.67 gives the positive excess. Example: -500
                // gives 40.33.
                check.DeltaTmin = Math.Abs(f.tnom) - 459.67;
            }

            // FR_005
            if ((Single) f.tnom == -459.67f)
            {
                // A value exactly at a limit gets a nominal delta of 1, because the subtraction
                // above would give zero and read as passing.
                check.DeltaTmin = 1;
            }

            // FR_005
            if ((Single) f.tnom > 3500)
            {
                check.DeltaTmax = f.tnom - 3500;
            }

            // FR_005
            if ((Single) f.tnom == 3500)
            {
                check.DeltaTmax = 1;
            }
            return check;
        }
        /// <summary>
        /// Validates the P nominal.
        /// </summary>
        /// <param name="f">The F.</param>
        /// <returns></returns>
        public virtual CheckRangeResult ValidatePNominal(FluidParams f)
        {
            CheckRangeResult check = new CheckRangeResult();
            // FR_004
            if ((Single) f.pnom < 0.5)
            {
                check.DeltaPmin = 0.5 - f.pnom;
            }

            // FR_004
            if ((Single) f.pnom == 0.5)
            {
                check.DeltaPmin = 1;
            }

            // FR_004
            if ((Single) f.pnom > 6170)
            {
                check.DeltaPmax = f.pnom - 6170;
            }

            // FR_004
            if ((Single) f.pnom == 6170)
            {
                check.DeltaPmax = 1;
            }
            return check;
        }
        /// <summary>
        /// Checks the nominals according calculated range.
        /// </summary>
        protected void CheckNominalsAccordingCalculatedRange()
        {
            // Float casts keep double values that differ by tiny amounts from being flagged.
            if ((Single) tnom > (Single) tmax || (Single) tnom < (Single) tmin)
            {
                retCodes.Add(ReturnCode.TnomIsNotAppropriate);
            }

            if ((Single) pnom > (Single) pmax || (Single) pnom < (Single) pmin)
            {
                retCodes.Add(ReturnCode.PnomIsNotAppropriate);
            }

            // Both individual codes are added as well, so a point that fails on both sides yields
            // three codes.
            if ((Single) pnom > (Single) pmax || (Single) pnom < (Single) pmin)
            {
                if ((Single) tnom > (Single) tmax || (Single) tnom < (Single) tmin)
                {
                    retCodes.Add(ReturnCode.PnomAndTnomIsNotAppropriate);
                }
            }
        }

        /// <summary>
        /// Sets the members by fluid params.
        /// </summary>
        /// <param name="f">The FP.</param>
        protected void SetMembersByFluidParams(FluidParams f)
        {
            pnom = f.pnom;
            tnom = f.tnom;
            SetMembersMinMaxByFluidParams(f);
        }

        /// <summary>
        /// Sets the members MIN max by fluid params.
        /// </summary>
        /// <param name="f">The f.</param>
        protected void SetMembersMinMaxByFluidParams(FluidParams f)
        {
            pmin = f.pmin;
            pmax = f.pmax;
            tmin = f.tmin;
            tmax = f.tmax;
        }

        /// <summary>
        /// Sets the fluid params MIN max by members values.
        /// </summary>
        protected void SetFluidParamsMinMaxByMembers()
        {
            // This writes the calculated range back into the shared FluidParams instance, which is
            // visible to the caller.
            fp.pmin = pmin;
            fp.pmax = pmax;
            fp.tmin = tmin;
            fp.tmax = tmax;
        }

        /// <summary>
        /// Calculates the min and max fot ranges.
        /// </summary>
        public virtual void CalcMinMax()
        {
            // Overrides must call this, or the getters keep throwing.
            IsCalculated = true;
        }

        /// <summary>
        /// Gets the tmax.
        /// </summary>
        /// <value>The tmax.</value>
        /// <exception cref="System.MemberAccessException"></exception>
        public double Tmax
        {
            get
            {
                if (!IsCalculated)
                    throw new MemberAccessException(exMess);
                return tmax;
            }
        }
        /// <summary>
        /// Gets the tmin.
        /// </summary>
        /// <value>The tmin.</value>
        /// <exception cref="System.MemberAccessException"></exception>
        public double Tmin
        {
            get
            {
                if (!IsCalculated)
                    throw new MemberAccessException(exMess);
                return tmin;
            }
        }
        /// <summary>
        /// Gets the tnom.
        /// </summary>
        /// <value>The tnom.</value>
        /// <exception cref="System.MemberAccessException"></exception>
        public double Tnom
        {
            get
            {
                if (!IsCalculated)
                    throw new MemberAccessException(exMess);
                return tnom;
            }
        }
        /// <summary>
        /// Gets the maximum.
        /// </summary>
        /// <value>The maximum.</value>
        /// <exception cref="System.MemberAccessException"></exception>
        public double Pmax
        {
            get
            {
                if (!IsCalculated)
                    throw new MemberAccessException(exMess);
                return pmax;
            }
        }
        /// <summary>
        /// Gets the minimum.
        /// </summary>
        /// <value>The minimum.</value>
        /// <exception cref="System.MemberAccessException"></exception>
        public double Pmin
        {
            get
            {
                if (!IsCalculated)
                    throw new MemberAccessException(exMess);
                return pmin;
            }
        }
        /// <summary>
        /// Gets the pnom.
        /// </summary>
        /// <value>The pnom.</value>
        /// <exception cref="System.MemberAccessException"></exception>
        public double Pnom
        {
            get
            {
                if (!IsCalculated)
                    throw new MemberAccessException(exMess);
                return pnom;
            }
        }
        /// <summary>
        /// Gets the return values.
        /// </summary>
        /// <value>The return values.</value>
        /// <exception cref="System.MemberAccessException"></exception>
        public List<ReturnCode> ReturnValues
        {
            get
            {
                if (!IsCalculated)
                    throw new MemberAccessException(exMess);
                return retCodes;
            }
        }
    }
}
