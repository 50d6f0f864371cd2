using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// For the 585 Annubar, requires one of its three sensor sizes and a known meter tube material.
    /// Other elements always pass.
    /// </summary>
    public class Annubar585Rule : PrimaryElementRule, IValidate
    {
        public Annubar585Rule(PrimaryElement pe)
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

            // Sensor sizes 1, 2 and 3 pass. CheckPipeMaterial runs only when the size is in range,
            // because the || short-circuits.
            if (primaryElement.Category == PrimaryElementCategoryIdConst.Annubar &&
                primaryElement.Type == PrimaryElementTypeIdConst.Annubar585 &&
                (primaryElement.SensorSize < 1 || primaryElement.SensorSize > 3 || !primaryElement.CheckPipeMaterial()))
            {
                msg = "\nIncorrect sensor size or meter tube material for the 585 Annubar"; //$EAERR-LOC$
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
