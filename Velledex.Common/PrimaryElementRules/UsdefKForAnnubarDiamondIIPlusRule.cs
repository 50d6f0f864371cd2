/*
 * Validate fails only when the element is in the Annubar category, has the Diamond II+
 * user-defined-K type and has a FlowCoefficient of zero or less. It then stores the message in the
 * inherited msg, which ErrorMessage returns.
 */
using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// Requires a positive user-defined flow coefficient for the Diamond II+ Annubar with a
    /// user-defined K. Other elements always pass.
    /// </summary>
    public class UsdefKForAnnubarDiamondIIPlusRule : PrimaryElementRule, IValidate
    {
        public UsdefKForAnnubarDiamondIIPlusRule(PrimaryElement pe)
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

            // No upper bound is checked, so any positive K passes, however large.
            if (primaryElement.Category == PrimaryElementCategoryIdConst.Annubar &&
                primaryElement.Type == PrimaryElementTypeIdConst.AnnubarDiamondIIPlus_UserDefinedK &&
                primaryElement.FlowCoefficient <= 0)
            {
                msg = "\nThe user defined K must be greater than 0"; //$EAERR-LOC$
                valid = false;
            }

            return valid;
        }

        public bool IsShowMessage
        {
            get
            {
                // Always false.
                return false;
            }
        }
    }
}
