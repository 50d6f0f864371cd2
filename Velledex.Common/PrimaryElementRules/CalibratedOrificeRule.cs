using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// Checks the calibration points of an element that has them: each point needs both its
    /// Reynolds number and its flow coefficient, within the limits of the element kind
    /// (PrimaryElement.ValidateCalibrationData). Elements without calibration data pass.
    /// </summary>
    public class CalibratedOrificeRule : PrimaryElementRule, IValidate
    {
        public CalibratedOrificeRule(PrimaryElement pe)
            : base(pe)
        {
        }

        public string ErrorMessage
        {
            get
            {
                return msg;
            }
        }

        public bool Validate()
        {
            bool valid = true;

            if (primaryElement.CalibrationData != null && primaryElement.CalibrationData.Data != null &&
                primaryElement.ValidateCalibrationData() != PrimaryElement.ValidationResult.Ok)
            {
                msg = "\nThe calibration data are outside the allowed limits"; //$EAERR-LOC$
                valid = false;
            }

            return valid;
        }

        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }
    }
}
