using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// For the GOST orifice, requires the pipe roughness, the initial edge radius and the
    /// intercontrol interval that its Kp and Ksh corrections use to be positive. Other elements
    /// always pass.
    /// </summary>
    public class GOSTOrificeCoefficientRule : PrimaryElementRule, IValidate
    {
        public GOSTOrificeCoefficientRule(PrimaryElement pe)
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
                primaryElement.Type == PrimaryElementTypeIdConst.GOST &&
                (primaryElement.PipeRoughness <= 0 || primaryElement.InitialRadius <= 0 || primaryElement.IntercontrolInterval <= 0))
            {
                msg = "\nThe pipe roughness, initial radius and intercontrol interval must be greater than 0"; //$EAERR-LOC$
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
