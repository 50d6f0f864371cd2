/*
 * Read-only pair of a calculation Unit and a UnitsCode; the one-argument constructor leaves
 * UnitCode at the enum's default value.
 */
namespace Velledex.EA.WinUIForms.TestCalc
{
    using Unit = Velledex.Common.Calc.Units.Unit;
    internal class TestCalcDecoratorUnit
    {
        private readonly Unit unit;
        private readonly Velledex.EA.Entities.UnitsCode unitCode;

        public TestCalcDecoratorUnit(Unit unit)
        {
            this.unit = unit;
        }

        public TestCalcDecoratorUnit(Unit unit, Velledex.EA.Entities.UnitsCode unitCode)
        {
            this.unit = unit;
            this.unitCode = unitCode;
        }

        public Unit Unit { get { return unit; } }
        public Velledex.EA.Entities.UnitsCode UnitCode { get { return unitCode; } }
    }
}
