/*
 * Validate chooses inclusive Cd limits by category and type, with the orifice branch also
 * requiring element Id 4. It returns true at once for any other element. Otherwise it fails when
 * FlowCoefficient lies outside the limits and puts the formatted limits into the inherited msg,
 * which ErrorMessage returns.
 */
using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// Checks the constant discharge coefficient of the constant-Cd orifice, venturi and nozzle
    /// against the limits their sizing blocks use: 0.3 to 1.0, 0.6 to 1.2 and 0.6 to 1.1, all
    /// inclusive. Other elements always pass.
    /// </summary>
    public class ConstantCdRule : PrimaryElementRule, IValidate
    {
        public ConstantCdRule(PrimaryElement pe)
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
            double min;
            double max;

            if (primaryElement.Category == PrimaryElementCategoryIdConst.Orifice &&
                primaryElement.Type == PrimaryElementTypeIdConst.OrificeOther && primaryElement.Id == 4)
            {
                min = 0.3;
                max = 1.0;
            }
            else if (primaryElement.Category == PrimaryElementCategoryIdConst.Venturi &&
                primaryElement.Type == PrimaryElementTypeIdConst.VenturiConstantCd)
            {
                min = 0.6;
                max = 1.2;
            }
            else if (primaryElement.Category == PrimaryElementCategoryIdConst.Nozzle &&
                primaryElement.Type == PrimaryElementTypeIdConst.NozzleConstantCd)
            {
                min = 0.6;
                max = 1.1;
            }
            else
            {
                // Elements without limits pass here without setting msg.
                return valid;
            }

            // Both ends pass: a venturi with 1.2 is valid, but a nozzle with 1.15 fails since 1.15
            // exceeds 1.1.
            if (primaryElement.FlowCoefficient < min || primaryElement.FlowCoefficient > max)
            {
                // GeneralMessage gets the quantity name, min, max and an empty fourth argument.
                msg = string.Format(Properties.Resources.GeneralMessage, "discharge coefficient", min, max, string.Empty); //$EAERR-LOC$
                valid = false;
            }

            return valid;
        }

        public bool IsShowMessage
        {
            get
            {
                // Always false, whatever Validate found.
                return false;
            }
        }
    }
}
