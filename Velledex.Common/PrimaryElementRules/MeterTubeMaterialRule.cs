using System;
using Velledex.EA.Entities;
using Velledex.Common.Calc;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// Defers to the pipe material check on the element, except for the Weldo averaging pitot,
    /// which always passes.
    /// </summary>
    public class MeterTubeMaterialRule : PrimaryElementRule, IValidate
    {
        public MeterTubeMaterialRule(PrimaryElement pe)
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
            //•For Annubar Weldo do not calculate the thermal or mechanical expansion. Coefficient for thermal and mechanical expansion should not be calculated.

            return (primaryElement.Category == (int)PrimaryType.AveragingPitot
                && primaryElement.Type == (int)AveragingPitotTypes.Weldo)
                ? true : primaryElement.CheckPipeMaterial();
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
