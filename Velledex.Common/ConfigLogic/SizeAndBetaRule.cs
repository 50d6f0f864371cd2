/*
 * Checks a primary element's pipe diameter, beta ratio and constant K by asking the element to
 * validate itself and turning each flag it returns into a formatted line of text. The current
 * length unit is read first so that diameters appear in the user's unit, while beta and K are
 * shown as stored. Validate rebuilds msg on every call, and ErrorMessage returns the text from the
 * last call. IsShowMessage returns false.
 */
using Velledex.EA.Entities;
using Velledex.Common.Properties;
using Velledex.Common.PrimaryElementRules;

namespace Velledex.Common.ConfigLogic
{
    /// <summary>
    ///    Validates pipe size and beta ratio of a primary element
    /// </summary>
    class SizeAndBetaRule : PrimaryElementRule,IValidate
    {
        /// <summary>
        /// The element is handed to the base class, and Validate reads it there as primaryElement.
        /// </summary>
        public SizeAndBetaRule(PrimaryElement pe) 
            : base(pe)
        {
        }

        #region IValidate Members

        public string ErrorMessage
        {
            get
            {
                return msg;
            }
        }

        /// <summary>
        /// primaryElement.Validate() returns bit flags. Each flag that is set adds one line, so
        /// several errors can be reported together.
        /// </summary>
        public bool Validate()
        {
            // The unit is used only to scale the diameter values. Beta and constant K are written
            // without a unit.
            var unit = Calc.Units.GetCurrentUnit("Length");
            // The result is a flag set. Testing (result & flag) == flag checks each bit on its
            // own, so one result can carry several errors. For example, ErrorTubeDimTooSmall
            // together with ErrorBetaTooLarge produces two lines.
            PrimaryElement.ValidationResult result = primaryElement.Validate();

            msg = string.Empty;

            if ((result & PrimaryElement.ValidationResult.TubeDimLess0) == PrimaryElement.ValidationResult.TubeDimLess0)
            {
                // Diameter limits are multiplied by unit.ScaleFactor to show them in the current
                // length unit. SystemTubeDiameter is scaled the same way.
                msg += "\n" + string.Format(Resources.PipeDimError, primaryElement.SystemTubeDiameter * unit.ScaleFactor, unit.ShortName);
            }

            if ((result & PrimaryElement.ValidationResult.ErrorTubeDimTooSmall) == PrimaryElement.ValidationResult.ErrorTubeDimTooSmall)
            {
                msg += "\n" + string.Format(Resources.PipeDimTooSmallError, primaryElement.SystemTubeDiameter * unit.ScaleFactor, primaryElement.MeterDiameterMinimumError * unit.ScaleFactor, unit.ShortName);
            }

            if ((result & PrimaryElement.ValidationResult.ErrorTubeDimTooLarge) == PrimaryElement.ValidationResult.ErrorTubeDimTooLarge)
            {
                msg += "\n" + string.Format(Resources.PipeDimTooBigError, primaryElement.SystemTubeDiameter * unit.ScaleFactor, primaryElement.MeterDiameterMaximumError * unit.ScaleFactor, unit.ShortName);
            }

            // Both a missing orifice ID and a beta out of range give the same message.
            if ((result & PrimaryElement.ValidationResult.BetaLess0) == PrimaryElement.ValidationResult.BetaLess0 ||
                (result & PrimaryElement.ValidationResult.BetaGreater1) == PrimaryElement.ValidationResult.BetaGreater1)
            {
                msg += "\n" + string.Format(Resources.BetaRatioError, primaryElement.Beta);
            }

            // The element's own beta limits go into the message unchanged, with no unit scaling.
            if ((result & PrimaryElement.ValidationResult.ErrorBetaTooSmall) == PrimaryElement.ValidationResult.ErrorBetaTooSmall)
            {
                msg += "\n" + string.Format(Resources.BetaSmallError, primaryElement.Beta, primaryElement.BetaMinimumError);
            }

            if ((result & PrimaryElement.ValidationResult.ErrorBetaTooLarge) == PrimaryElement.ValidationResult.ErrorBetaTooLarge)
            {
                msg += "\n" + string.Format(Resources.BetaLargeError, primaryElement.Beta, primaryElement.BetaMaximumError);
            }

            // One message reports K together with both its minimum and its maximum limits,
            // whichever side was exceeded.
            if ((result & PrimaryElement.ValidationResult.ErrorConstantKOutsideLimits) == PrimaryElement.ValidationResult.ErrorConstantKOutsideLimits)
            {
                msg += "\n" + string.Format(Resources.ConstantKOutsideRangeMsg, primaryElement.ConstantK, primaryElement.ConstantKMinimumError, primaryElement.ConstantKMaximumError);
            }

            // A flag bit that none of the tests above checks adds no text, so on its own it still
            // lets this rule pass.
            if (msg.Length != 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IValidate Members


        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
