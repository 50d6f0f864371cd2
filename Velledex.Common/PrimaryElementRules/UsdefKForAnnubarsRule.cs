using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// Requires a positive user-defined K for the Annubars that take one (the 485 with a
    /// user-defined K, and the 585 and 405A with element id 2), within the element's K limits
    /// when it has them. Other elements always pass.
    /// </summary>
    public class UsdefKForAnnubarsRule : PrimaryElementRule, IValidate
    {
        public UsdefKForAnnubarsRule(PrimaryElement pe)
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

            if (primaryElement.Category == PrimaryElementCategoryIdConst.Annubar &&
                (primaryElement.Type == PrimaryElementTypeIdConst.Annubar485_3051SFA_UserDefinedK ||
                (primaryElement.Type == PrimaryElementTypeIdConst.Annubar585 ||
                primaryElement.Type == PrimaryElementTypeIdConst.Annubar405A) && primaryElement.Id == 2))
            {
                double min = primaryElement.ConstantKMinimumError;
                double max = primaryElement.ConstantKMaximumError;

                // Without limits on the element only a positive K is required.
                if (primaryElement.ConstantK <= 0 ||
                    max > 0 && (primaryElement.ConstantK < min || primaryElement.ConstantK > max))
                {
                    msg = string.Format(Properties.Resources.ConstantKOutsideRangeMsg, primaryElement.ConstantK, min, max);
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
