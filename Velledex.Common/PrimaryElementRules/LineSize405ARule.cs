using System;
using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// Accepts for the 405A Annubar only the line size codes it is made for: 1 to 7 (2, 3, 4, 6, 8,
    /// 10 and 12 inches), as CalculateMeterD405A reads them. Other elements always pass.
    /// </summary>
    public class LineSize405ARule : PrimaryElementRule, IValidate
    {
        public LineSize405ARule(PrimaryElement pe)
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
                primaryElement.Type == PrimaryElementTypeIdConst.Annubar405A &&
                (primaryElement.OrificeLineSize < 1 || primaryElement.OrificeLineSize > 7))
            {
                msg = string.Format(Properties.Resources.ErrorTitle);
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
