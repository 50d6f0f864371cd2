using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// Limits the calibration factor to 0.75 through 1.25 inclusive, the range of the sizing
    /// blocks, for the elements that carry one in the configuration file: the 1195 orifice with a
    /// calibration factor, the conditioning orifices and the 9195 wedge. Other elements always
    /// pass.
    /// </summary>
    public class CalibrationFactorRule : PrimaryElementRule, IValidate
    {
        public CalibrationFactorRule(PrimaryElement pe)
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

            if (primaryElement.Category == PrimaryElementCategoryIdConst.Orifice &&
                primaryElement.Type == PrimaryElementTypeIdConst.Orifice1195 && primaryElement.Id == 4 ||
                primaryElement.Category == PrimaryElementCategoryIdConst.ConditioningOrifice ||
                primaryElement.Category == PrimaryElementCategoryIdConst.Wedge &&
                primaryElement.Type == PrimaryElementTypeIdConst.WedgeMeter9195)
            {
                double min = 0.75;
                double max = 1.25;

                if (primaryElement.CalibrationFactor < min || primaryElement.CalibrationFactor > max)
                {
                    msg = string.Format(Properties.Resources.GeneralMessage, "calibration factor", min, max, string.Empty); //$EAERR-LOC$
                    valid = false;
                }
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
