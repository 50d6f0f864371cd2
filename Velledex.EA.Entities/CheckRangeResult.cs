namespace Velledex.EA.Entities
{
    /// <summary>
    /// Result of an operating range check: the allowed pressure and temperature limits and, for
    /// each checked field, whether it is enabled and which tooltip or dialog message it needs.
    /// </summary>
    public class CheckRangeResult
    {
        /// <summary>
        /// Messages a validated field can ask for; the pages map each one to their own text.
        /// </summary>
        public enum MessageId
        {
            FluidDensityRangeError,
            FluidIdealGasDensityRangeError,
            FluidOpConditionValueTooLowHighError,
            FluidOpConditionValueTooLowHighWarning,
            FluidParameterValueValidRangeError,
            FluidPresProxValidationNotPossible,
            FluidPresProxValidationRangeError,
            FluidPresProxValidationTempWarningNotPossible,
            FluidPresProxValidationTempWarningRangeError,
            FluidTempProxValidationNotPossible,
            FluidTempProxWarningNotPossible,
            // The same messages under the names the range checks and the database gas page give them.
            I000001 = FluidParameterValueValidRangeError,
            I000004 = FluidOpConditionValueTooLowHighError,
            I000018 = FluidPresProxValidationNotPossible,
            I000020 = FluidTempProxWarningNotPossible,
            I000033 = FluidDensityRangeError,
            I000034 = FluidOpConditionValueTooLowHighWarning,
            Message_1 = FluidParameterValueValidRangeError,
            Message_4 = FluidOpConditionValueTooLowHighError,
            Message_7 = FluidTempProxValidationNotPossible,
            Message_18 = FluidPresProxValidationNotPossible,
            Message_20 = FluidTempProxWarningNotPossible,
            Message_30 = FluidPresProxValidationTempWarningNotPossible,
            Message_31 = FluidPresProxValidationRangeError,
            Message_32 = FluidPresProxValidationTempWarningRangeError,
            Message_34 = FluidOpConditionValueTooLowHighWarning,
            Message_35 = FluidIdealGasDensityRangeError,
            GenericContactVelledex = FluidParameterValueValidRangeError,
            PropertyRangeGeneric = FluidPresProxValidationNotPossible,
            PmaxValidationDialog = FluidTempProxValidationNotPossible,
            // The range checks' other names, by the arguments their setters fill and the field they mark: a range
            // tooltip (MinValue1..MaxValue1 of the field), two ranges (with MinValue2..MaxValue2), the field's value
            // outside its range, and the temperature or pressure range a field must take.
            INTERNAL = FluidPresProxValidationNotPossible,
            Range1 = FluidPresProxValidationNotPossible,
            ValidRange = FluidPresProxValidationNotPossible,
            RangeTooltip = FluidPresProxValidationNotPossible,
            ExtTPropsWater = FluidPresProxValidationNotPossible,
            PropertyRangeGeneric2 = FluidPresProxValidationRangeError,
            ValidRanges = FluidPresProxValidationRangeError,
            OutOfRange = FluidPresProxValidationRangeError,
            PnomGeneralTnomTooltip = FluidPresProxValidationTempWarningRangeError,
            PnomTooltip = FluidPresProxValidationTempWarningRangeError,
            PnomGeneralTnom = FluidPresProxValidationTempWarningRangeError,
            PnomPartFormat = FluidPresProxValidationTempWarningRangeError,
            Range3 = FluidParameterValueValidRangeError,
            RangeFormat = FluidParameterValueValidRangeError,
            ValueOutsideRange = FluidParameterValueValidRangeError,
            GeneralTnom = FluidTempProxValidationNotPossible,
            GeneralDBOrReliefGasTminFromPminTooltip = FluidTempProxValidationNotPossible,
            Outside1 = FluidTempProxValidationNotPossible,
            LimitedByRegion = FluidTempProxValidationNotPossible,
            TemperatureOutsideRange = FluidTempProxValidationNotPossible,
            PnomGeneralTmin = FluidPresProxValidationTempWarningNotPossible,
            PnomLimitedByTnomPartFormat = FluidPresProxValidationTempWarningNotPossible,
            Range4 = FluidPresProxValidationTempWarningNotPossible,
            PvCorrelationValidityErrorNoTmpPmax = FluidPresProxValidationTempWarningNotPossible,
            GenericContactVelledex5 = FluidPresProxValidationTempWarningNotPossible
        }

        /// <summary>
        /// Weight of a dialog message; Information is the default when a check sets none.
        /// </summary>
        public enum MessageType
        {
            Information,
            Alert,
            Error
        }

        /// <summary>
        /// The check of one field. Every setter also marks its value as changed, so the pages
        /// only touch the fields whose state this check decided.
        /// </summary>
        public class ValidatedItem
        {
            private bool enabled = true;
            private bool tooltipUsed;
            private bool dialogUsed;
            private MessageId tooltipMessageId;
            private MessageId dialogMessageId;

            public double MinValue1 { get; set; }
            public double MaxValue1 { get; set; }
            public double MinValue2 { get; set; }
            public double MaxValue2 { get; set; }
            public MessageType DialogMessageType { get; set; }

            public bool EnabledChanged { get; private set; }
            public bool TooltipUsedChanged { get; private set; }
            public bool DialogUsedChanged { get; private set; }

            public bool Enabled
            {
                get { return enabled; }
                set
                {
                    enabled = value;
                    EnabledChanged = true;
                }
            }

            public bool TooltipUsed
            {
                get { return tooltipUsed; }
                set
                {
                    tooltipUsed = value;
                    TooltipUsedChanged = true;
                }
            }

            public bool DialogUsed
            {
                get { return dialogUsed; }
                set
                {
                    dialogUsed = value;
                    DialogUsedChanged = true;
                }
            }

            /// <summary>
            /// Setting a tooltip message means the field shows it.
            /// </summary>
            public MessageId TooltipMessageId
            {
                get { return tooltipMessageId; }
                set
                {
                    tooltipMessageId = value;
                    TooltipUsed = true;
                }
            }

            /// <summary>
            /// Setting a dialog message means the field shows it.
            /// </summary>
            public MessageId DialogMessageId
            {
                get { return dialogMessageId; }
                set
                {
                    dialogMessageId = value;
                    DialogUsed = true;
                }
            }

            /// <summary>
            /// A field is invalid when the check asks for a tooltip or a dialog on it.
            /// </summary>
            public bool Invalid
            {
                get { return tooltipUsed || dialogUsed; }
            }
        }

        /// <summary>
        /// Checks of the ideal gas parameters.
        /// </summary>
        public class IdealGasValidation
        {
            public ValidatedItem CompressibilityValidation = new ValidatedItem();
            public ValidatedItem DensityValidation = new ValidatedItem();
            public ValidatedItem MolecularWeightValidation = new ValidatedItem();
            public ValidatedItem SpecificGravityValidation = new ValidatedItem();
            public ValidatedItem ViscosityValidation = new ValidatedItem();
            public ValidatedItem IsentropicExponent = new ValidatedItem();
        }

        private bool evaluateCurveFitAccuracy;

        public CheckRangeResult()
        {
        }

        /// <summary>
        /// A plain validity range: pressure from pmin to pmax, temperature from tmin to tmax.
        /// </summary>
        public CheckRangeResult(double pmin, double pmax, double tmin, double tmax)
        {
            Pmin = pmin;
            Pmax = pmax;
            Tmin = tmin;
            Tmax = tmax;
        }

        public double Pmin { get; set; }
        public double Pmax { get; set; }
        public double Tmin { get; set; }
        public double Tmax { get; set; }

        public double DeltaPmin { get; set; }
        public double DeltaPmax { get; set; }
        public double DeltaTmin { get; set; }
        public double DeltaTmax { get; set; }

        /// <summary>
        /// True when the range still has to be calculated from the nominal conditions.
        /// </summary>
        public bool CalcRange { get; set; }

        public double MaxUncertainty { get; set; }

        public bool EvaluateCurveFitAccuracyChanged { get; private set; }

        public bool EvaluateCurveFitAccuracy
        {
            get { return evaluateCurveFitAccuracy; }
            set
            {
                evaluateCurveFitAccuracy = value;
                EvaluateCurveFitAccuracyChanged = true;
            }
        }

        public ValidatedItem PnomValidation { get; set; } = new ValidatedItem();
        public ValidatedItem PminValidation { get; set; } = new ValidatedItem();
        public ValidatedItem PmaxValidation { get; set; } = new ValidatedItem();
        public ValidatedItem TnomValidation { get; set; } = new ValidatedItem();
        public ValidatedItem TminValidation { get; set; } = new ValidatedItem();
        public ValidatedItem TmaxValidation { get; set; } = new ValidatedItem();
        public ValidatedItem PpropValidation { get; set; } = new ValidatedItem();
        public ValidatedItem TpropValidation { get; set; } = new ValidatedItem();

        public IdealGasValidation IdealGasParamter { get; set; } = new IdealGasValidation();
    }
}
