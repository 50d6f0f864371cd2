/*
 * Checks ideal-gas inputs against fixed limits and records each finding in a CheckRangeResult.
 * Nominal pressure and temperature each have an outer band that raises an error and an inner band
 * that raises an alert. ValidateRange checks density, specific gravity or molecular weight,
 * depending on the parameter chosen at construction, and then always checks compressibility,
 * viscosity and the isentropic exponent, all into one result. Every comparison casts both sides to
 * Single, so float rounding settles values that sit on a boundary.
 */
using System;
using Velledex.Common;
using Velledex.Common.Chebychev;
using Velledex.EA.Entities;
using Math=System.Math;

namespace Velledex.EA.FlowAppLogic
{
    public class IdealGasOperatingRanger : OperatingRanger,ICheckableRange
    {
        public enum IdealGasParameters
        {
            Density,
            SpecificGravity,
            MolecularWeight,
        }

        /// <summary>
        /// Cast from the constructor's int without a check; a value outside the three enum members
        /// only fails later, in ValidateRange.
        /// </summary>
        private IdealGasParameters selectedParameter;

        /// <summary>
        /// Also used by ValidateGravity, divided by the air molecular weight, so changing these
        /// moves the specific gravity limits as well.
        /// </summary>
        private const double mwMin = 2.015;   // FR_031 | FR_030
        private const double mwMax = 242.5;

        public IdealGasOperatingRanger(FluidParams fp, int fluidId, int selectedParameter)
            : base(fp, fluidId)
        {
            this.selectedParameter = (IdealGasParameters) selectedParameter;
            this.pnom = fp.pnom;
        }

        public override CheckRangeResult ValidatePNominal(FluidParams f)
        {
            CheckRangeResult check = new CheckRangeResult();
            // Both bounds are exclusive, so a pnom of exactly 0.5 or 6170 is an error.
            if ((Single) f.pnom <= 0.5 || (Single) f.pnom >= 6170)
            {
                check.PnomValidation.MinValue1 = 0.5;
                check.PnomValidation.MaxValue1 = 6170;
                check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.I000001;
                check.PnomValidation.DialogMessageType = CheckRangeResult.MessageType.Error;
                check.PnomValidation.TooltipMessageId = CheckRangeResult.MessageId.I000018;
            }

            // This band cannot overlap the error band above, so nothing is overwritten. For
            // example, pnom 5 gives an alert with limits 10..50, while a pnom from 10 to 50 leaves
            // the result empty.
            if ((Single) f.pnom < 10 && (Single) f.pnom > 0.5 || (Single) f.pnom > 50f && (Single) f.pnom < 6170)
            {
                check.PnomValidation.MinValue1 = 10;
                check.PnomValidation.MaxValue1 = 50;
                check.PnomValidation.DialogMessageId = CheckRangeResult.MessageId.I000020;
                check.PnomValidation.DialogMessageType = CheckRangeResult.MessageType.Alert;
            }

            return check;
        }

        public override CheckRangeResult ValidateTNominal(FluidParams f)
        {
            CheckRangeResult check = new CheckRangeResult();
            if ((Single) f.tnom <= -100 || (Single) f.tnom >= 1562)
            {
                check.TnomValidation.MinValue1 = -100;
                check.TnomValidation.MaxValue1 = 1562;
                check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.I000001;
                check.TnomValidation.DialogMessageType = CheckRangeResult.MessageType.Error;
                check.TnomValidation.TooltipMessageId = CheckRangeResult.MessageId.I000018;
            }

            // Same pattern as pressure: a tnom of -60 gives an alert with limits -40..600, and a
            // tnom of -100 is an error.
            if ((Single) f.tnom < -40 && (Single) f.tnom > -100 || (Single) f.tnom > 600 && (Single) f.tnom < 1562)
            {
                check.TnomValidation.MinValue1 = -40;
                check.TnomValidation.MaxValue1 = 600;
                check.TnomValidation.DialogMessageId = CheckRangeResult.MessageId.I000020;
                check.TnomValidation.DialogMessageType = CheckRangeResult.MessageType.Alert;
            }

            return check;
        }

        public CheckRangeResult ValidateRange(FluidParams f)
        {
            CheckRangeResult check = new CheckRangeResult();

            // Each validator writes its own sub-result of the shared check, so the order of the
            // calls does not change the outcome.
            switch (selectedParameter)
            {
                case IdealGasParameters.Density:
                    ValidateDensity(f, check);
                    break;
                case IdealGasParameters.SpecificGravity:
                    ValidateGravity(f, check);
                    break;
                case IdealGasParameters.MolecularWeight:
                    ValidateMolecularWeight(f, check);
                    break;
                default:
                    // An unrecognised selectedParameter throws here, before any other check runs.
                    throw new ApplicationException("Unknown ID for Seleceted Ideal Gas parameter");
            }

            ValidateCompressibility(f, check);
            ValidateViscosity(f, check);
            ValidateIsentropic(f, check);

            return check;
        }

        private void ValidateIsentropic(FluidParams f, CheckRangeResult check)
        {
            double valueToCheck = 1.3;

            // Both sides are rounded to three decimals. A kappa of 1.3004 passes, but 1.31 records
            // 1.3 as the expected value, with no message ids set.
            if ((Single) Math.Round(f.kappa, 3) != (Single) Math.Round(valueToCheck, 3))
            {
                check.IdealGasParamter.IsentropicExponent.MinValue1 = valueToCheck;
            }
        }

        private void ValidateViscosity(FluidParams f, CheckRangeResult check)
        {
            double minViscosityAllowedValue = 0.001; // FR_042
            double maxViscosityAllowedValue = 0.1;   // FR_041

            // The limits themselves are allowed; only values strictly outside 0.001..0.1 are
            // errors.
            if ((Single) f.mu < (Single) minViscosityAllowedValue || (Single) f.mu > (Single) maxViscosityAllowedValue)
            {
                check.IdealGasParamter.ViscosityValidation.MinValue1 = minViscosityAllowedValue;
                check.IdealGasParamter.ViscosityValidation.MaxValue1 = maxViscosityAllowedValue;
                check.IdealGasParamter.ViscosityValidation.DialogMessageId = CheckRangeResult.MessageId.I000001;
                check.IdealGasParamter.ViscosityValidation.DialogMessageType = CheckRangeResult.MessageType.Error;
                check.IdealGasParamter.ViscosityValidation.TooltipMessageId = CheckRangeResult.MessageId.I000018;
            }
        }

        /// <summary>
        /// The two checks below are disjoint. A z below 0.4 or above 1.30 is an error, and z from
        /// 0.4 up to 0.8 or above 1.1 up to 1.30 is an alert. For example, z = 1.30 gives an alert,
        /// not an error.
        /// </summary>
        private void ValidateCompressibility(FluidParams f, CheckRangeResult check)
        {
            // FR_035 | SDRS 3.18.1
            if ((Single) f.z < 0.4f || (Single) f.z > 1.30f)
            {
                check.IdealGasParamter.CompressibilityValidation.MinValue1 = 0.4;
                check.IdealGasParamter.CompressibilityValidation.MaxValue1 = 1.30;
                check.IdealGasParamter.CompressibilityValidation.DialogMessageId =
                    CheckRangeResult.MessageId.I000004;
                check.IdealGasParamter.CompressibilityValidation.DialogMessageType = CheckRangeResult.MessageType.Error;
                check.IdealGasParamter.CompressibilityValidation.TooltipMessageId = CheckRangeResult.MessageId.I000033;
            }

            // Z BANDS
            if ((Single) f.z < 0.8f && (Single) f.z >= 0.4f || (Single) f.z > 1.1f && (Single) f.z <= 1.30f)
            {
                check.IdealGasParamter.CompressibilityValidation.MinValue1 = 0.8;
                check.IdealGasParamter.CompressibilityValidation.MaxValue1 = 1.1;
                check.IdealGasParamter.CompressibilityValidation.DialogMessageId =
                    CheckRangeResult.MessageId.I000034;
                check.IdealGasParamter.CompressibilityValidation.DialogMessageType = CheckRangeResult.MessageType.Alert;
            }
        }

        private void ValidateMolecularWeight(FluidParams f, CheckRangeResult check)
        {
            // Both bounds are exclusive, so a molecular weight of exactly 2.015 or 242.5 is an
            // error.
            if ((Single) f.mweight <= (Single) mwMin || (Single) f.mweight >= (Single) mwMax)
            {
                check.IdealGasParamter.MolecularWeightValidation.MinValue1 = mwMin;
                check.IdealGasParamter.MolecularWeightValidation.MaxValue1 = mwMax;
                check.IdealGasParamter.MolecularWeightValidation.DialogMessageId =
                    CheckRangeResult.MessageId.I000004;
                check.IdealGasParamter.MolecularWeightValidation.DialogMessageType = CheckRangeResult.MessageType.Error;
                check.IdealGasParamter.MolecularWeightValidation.TooltipMessageId = CheckRangeResult.MessageId.I000033;
            }
        }

        private void ValidateGravity(FluidParams f, CheckRangeResult check)
        {
            double airMW = 28.9625;
            // SG = PP unit ideal gas parameter; /  28.9625  /  IG unit ideal gas parameter (air);
            var sg = f.mweight/airMW;

            // FR_026 SG calc based on MW bands
            if ((Single) sg <= (Single) (mwMin/airMW) || (Single) sg > (Single) (mwMax/airMW))
            {
                check.IdealGasParamter.SpecificGravityValidation.MinValue1 = (mwMin/airMW);
                check.IdealGasParamter.SpecificGravityValidation.MaxValue1 = (mwMax/airMW);
                check.IdealGasParamter.SpecificGravityValidation.DialogMessageId =
                    CheckRangeResult.MessageId.I000004;
                check.IdealGasParamter.SpecificGravityValidation.DialogMessageType = CheckRangeResult.MessageType.Error;
                check.IdealGasParamter.SpecificGravityValidation.TooltipMessageId =
                    CheckRangeResult.MessageId.I000033;
            }
        }

        private void ValidateDensity(FluidParams f, CheckRangeResult check)
        {
            double r = 1545.35;
            // Adds 459.67 to convert the Fahrenheit nominal temperature to Rankine.
            double tNom = f.tnom + 459.67;

            // Both limits scale with pnom and fall as the temperature and z rise. For example,
            // pnom 100, tnom 60 and z 1 give about 0.0361 to 4.35.
            double densityMin = 290.16 * f.pnom / r / tNom / f.z;
            double densityMax = 34920 * f.pnom / r / tNom / f.z;

            // FR_023
            if ((Single) f.densityNom <= (Single) densityMin || (Single) f.densityNom >= (Single) densityMax)
            {
                check.IdealGasParamter.DensityValidation.MinValue1 = densityMin;
                check.IdealGasParamter.DensityValidation.MaxValue1 = densityMax;
                check.IdealGasParamter.DensityValidation.DialogMessageId = CheckRangeResult.MessageId.I000001;
                check.IdealGasParamter.DensityValidation.DialogMessageType = CheckRangeResult.MessageType.Error;
                check.IdealGasParamter.DensityValidation.TooltipMessageId = CheckRangeResult.MessageId.I000018;
            }
        }

        /// <summary>
        /// The base call must come first, because it sets IsCalculated, which the Pmin, Pmax, Tmin
        /// and Tmax getters require. The fixed limits then replace any range taken from the fluid
        /// parameters, and they match the outer error bands of the nominal checks.
        /// </summary>
        public override void CalcMinMax()
        {
            base.CalcMinMax();
            pmin = 0.5;
            pmax = 6170;
            tmin = -100;
            tmax = 1562;
        }
    }
}
