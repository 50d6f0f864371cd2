using System;
using Velledex.EA.Entities;
using Velledex.Common.Calc;
using Velledex.Common.ConfigLogic;
using Velledex.Common.PrimaryElementRules;

namespace Velledex.Common.PrimaryElementRules
{
    /// <summary>
    /// Rejects a line-size id that does not match the orifice line size, and only for the plain
    /// orifice category and type; every other element always passes.
    /// </summary>
    public class LineSize405PRule : PrimaryElementRule, IValidate
    {
        public LineSize405PRule(PrimaryElement pe)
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
            //The set up permitted selection of 4″ line size if P=405 is generated for a measuring element of “orifice” type.
            //•The selection of 4″ line size if P=405 has not to be allowed anymore for all the other measuring elements type (only for orifice).
            //•After the selection “orifice” type and the selection of “4″ line size if P=405” is correct.

            bool valid = true;

            if (primaryElement.Category == (int)PulseCategory.Orifice && primaryElement.Type == (int)PulseOrificeType.Orifice)
            {
                // A line size above 4 may not use the Size4in205p id, and one below 4 may not use
                // Size4in205x. Exactly 4 is accepted with either id.
                if ((primaryElement.OrificeLineSize > 4 && primaryElement.Id == (int)PulseLineSize.Size4in205p) ||
                (primaryElement.OrificeLineSize < 4 && primaryElement.Id == (int)PulseLineSize.Size4in205x))
                {
                    // Only the error title is set here, with no detail about which size was wrong.
                    msg = string.Format(Properties.Resources.ErrorTitle);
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
