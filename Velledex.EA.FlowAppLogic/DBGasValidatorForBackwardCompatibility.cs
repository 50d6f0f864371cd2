namespace Velledex.EA.FlowAppLogic
{
    using Velledex.Common;
    using Velledex.Common.ReferenceEquations;
    using Velledex.EA.Entities;

    /// <summary>
    /// Runs the per-field validators in a fixed order and returns the first result whose own field
    /// is invalid. Otherwise it returns the Tmax result.
    /// </summary>
    public class DBGasValidatorForBackwardCompatibility : DBGasExtendedValidatorBase
    {
        double tMaxDipprF;
        DBGasSaturationTemperature satTemp;
        FluidParams fp;
        public DBGasValidatorForBackwardCompatibility(FluidParams f, DBGasSaturationTemperature tSat, double tMaxDippr)
            : base(f, tSat, tMaxDippr)
        {
            this.fp = f;
            this.tMaxDipprF = tMaxDippr;
            this.satTemp = tSat; 
        }

        public override CheckRangeResult Validate(FluidParams fp)
        {
            CheckRangeResult check = new CheckRangeResult();

            // The order matters: pressures are checked before temperatures because the temperature
            // limits depend on the pressures.
            check = new DBGasExtendedPnomValidator(fp, this.satTemp, this.tMaxDipprF).Validate(fp);
            if (check.PnomValidation.Invalid)
                return check;

            check = new DBGasExtendedPminValidator(fp, this.satTemp, this.tMaxDipprF).Validate(fp);
            if (check.PminValidation.Invalid)
                return check;

            check = new DBGasExtendedPmaxValidator(fp, this.satTemp, this.tMaxDipprF).Validate(fp);
            if (check.PmaxValidation.Invalid)
                return check;

            check = new DBGasExtendedTnomValidator(fp, this.satTemp, this.tMaxDipprF).Validate(fp);
            if (check.TnomValidation.Invalid)
                return check;

            check = new DBGasExtendedTminValidator(fp, this.satTemp, this.tMaxDipprF).Validate(fp);
            if (check.TminValidation.Invalid)
                return check;

            check = new DBGasExtendedTmaxValidator(fp, this.satTemp, this.tMaxDipprF).Validate(fp);
            if (check.TmaxValidation.Invalid)
                return check;

            return check;
        }

        // Related to PDB-2349. The Main Solver and curve fit has been updated to work with very small Reference Flow Factor values.
        // ExpertSize should validate pressure for old VLC versions
        // Pressure Change   There is no custom validation of the relationship between pmin and pnom, pmax and pnom for versions before NIST 14.
        public CheckRangeResult ValidatePressureVersionBeforeNist14(FluidParams fp)
        {
            ValidatePressureForVersionBeforeNist14(fp);
            return Validate(fp);
        }
        // Temperature Change   There is no custom validation of the relationship between tmin and tnom, tmax and tnom for versions before NIST 14.
        public CheckRangeResult ValidateTemperatureVersionBeforeNist14(FluidParams fp)
        {
            ValidateTemperatureForVersionBeforeNist14(fp);
            return Validate(fp);
        }

        /// <summary>
        /// Mutates fp.pnom in place, then runs the full validation.
        /// </summary>
        public CheckRangeResult ValidatePnomIfNoOperatingRange(FluidParams fp)
        {
            this.AdjustPnomIfNoOperatingRangeDefined(fp);
            return this.Validate(fp);
        }

        // Related to PDB-2349. The Main Solver and curve fit has been updated to work with very small Reference Flow Factor values.
        // Adjust Customer inlet conditions and operation boundaries to match "virtual" bondaries defined by "Design temperature range for this Correction factor (Reference flow factor) is xxx to xxx F."
        public CheckRangeResult ValidateTnomIfNoOperatingRange(FluidParams fp)
        {
            this.AdjustTnomIfNoOperatingRangeDefined(fp);
            return Validate(fp);
        }
    }
}
