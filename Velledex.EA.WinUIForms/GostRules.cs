using Velledex.Common.ConfigLogic;
using Velledex.Common.PrimaryElementRules;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// For the GOST orifice, each of the three wear parameters (pipe roughness, initial edge radius,
    /// intercontrol interval) must be greater than 0; the reset check drops the one that is not.
    /// Other elements always pass.
    /// </summary>
    public abstract class GostParameterRule : PrimaryElementRule, IValidate
    {
        protected GostParameterRule(PrimaryElement pe, string name)
            : base(pe)
        {
            msg = "\nThe " + name + " must be greater than 0"; //$EAERR-LOC$
        }

        protected abstract double Value { get; }

        public string ErrorMessage => msg;

        public bool IsShowMessage => false;

        public bool Validate()
        {
            return primaryElement.Category != PrimaryElementCategoryIdConst.Orifice ||
                primaryElement.Type != PrimaryElementTypeIdConst.GOST || Value > 0;
        }
    }

    public class GostPipeRoughnessRule : GostParameterRule
    {
        public GostPipeRoughnessRule(PrimaryElement pe) : base(pe, "pipe roughness") { }

        protected override double Value => primaryElement.PipeRoughness;
    }

    public class GostInitialRadiusRule : GostParameterRule
    {
        public GostInitialRadiusRule(PrimaryElement pe) : base(pe, "initial radius") { }

        protected override double Value => primaryElement.InitialRadius;
    }

    public class GostIntercontrolIntervalRule : GostParameterRule
    {
        public GostIntercontrolIntervalRule(PrimaryElement pe) : base(pe, "intercontrol interval") { }

        protected override double Value => primaryElement.IntercontrolInterval;
    }
}
