/*
 * Checks the nominal temperature. A tnom of 32 or below, or 690 or above, is out of bounds and
 * disables Pnom. A tnom at or above saturation at pnom (with pressure capped at 3200) sets both
 * Tnom and Pnom ranges, and the dialog is attached according to tnomIsEntered. Otherwise Pnom is
 * enabled and a range calculation is requested. The legacy entry point snaps a tnom just above the
 * saturation limit first.
 */
using System;
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public class DBLiquidWaterExtendedTnomValidator : SteamWaterExtendedValidatorBase
	{
		public DBLiquidWaterExtendedTnomValidator(FluidParams fp) : base(fp)
		{
		}

		public CheckRangeResult ValidateForVersionBefore63()
		{
			// A tnom at most 0.1 above min(Tsat(pnom), 690) becomes min(Tsat(pnom) - 0.001, 690);
			// larger excesses are left for Validate.
			if ((float) tnom > (float)System.Math.Min(Tsat(pnom), 690f) && LessOrEqualS(Math.Abs((float)System.Math.Min(Tsat(pnom), 690f) - (float)tnom), 0.1))
			{
				tnom = (float) System.Math.Min((float) Tsat(pnom) - 0.001f, 690f);
			}
			return Validate();
		}

		public override CheckRangeResult Validate()
		{
            if(LessOrEqualS(tnom, 32) || MoreOrEqualS(tnom, 690))
            {
                Block3();
                return check;
            }

            // Equality with saturation counts as out of range here, unlike the tmax and tmin
            // checks, which reject only values strictly above.
            if (MoreOrEqualS(tnom, Tsat(System.Math.Min((float) pnom, 3200f))))
			{
                Block6();
                CheckTnomIsEntered();
                return check;
			}
            Block11();
            return check;
		}

        private void Block11()
        {
            // Block 11
            check.PnomValidation.Enabled = true;
            check.PnomValidation.TooltipUsed = false;
            check.TnomValidation.TooltipUsed = false;
            check.CalcRange = true;
        }

        /// <summary>
        /// When tnomIsEntered is set, the dialog goes on the Tnom field with Outside1; otherwise it
        /// goes on the Pnom field with Range4.
        /// </summary>
        private void CheckTnomIsEntered()
        {
            if (tnomIsEntered)
                check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.Outside1;
            else
                check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.Range4;
        }

        private void Block6()
        {
            // Block 6
			
			check.PnomValidation.Enabled = true;
            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.TnomValidation.MinValue1 = 32;
            check.TnomValidation.MaxValue1 = System.Math.Min(Tsat(System.Math.Min(pnom, 3200)), 690);

            check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            // The lower bound is 0.5, raised to Psat(tnom) when that is higher.
            check.PnomValidation.MinValue1 = System.Math.Max(0.5, Psat(tnom));
            check.PnomValidation.MaxValue1 = 6170;
        }

        private void Block3()
        {
            // Block 3
            check.PnomValidation.Enabled = false;
            check.TnomValidation.TooltipUsed = false;
            check.TnomValidation.TooltipUsed = false;
            check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.Range3;
            check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.Range1;
            check.TnomValidation.MinValue1 = 32;
            check.TnomValidation.MaxValue1 = System.Math.Min(Tsat(System.Math.Min(pnom, 3200)), 690);
        }
	}
}
