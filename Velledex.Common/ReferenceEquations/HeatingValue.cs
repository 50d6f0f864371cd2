/*
 * Looks up a stored heating value by fluid id. Calculate(x) truncates x to an int and stores it in
 * the static fluidId. The parameterless Calculate then returns the heating value of the first list
 * entry whose id matches, using GetById as the predicate.
 */
using System.Collections.Generic;

namespace Velledex.Common.ReferenceEquations
{
    class HeatingValue : ReferenceEquation
    {
        /// <summary>
        /// Static, so it is shared by every instance. The last Calculate(x) call on any instance
        /// decides what all later parameterless Calculate calls look up.
        /// </summary>
        public static int fluidId;
        List<FluidProps> fluids;

        public HeatingValue(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            fluids = new List<FluidProps>();
            fluids.Add(new FluidProps(111, 6263.4)); //odorised natural gas
            fluids.Add(new FluidProps(141, 7012.7)); //dry natural gas
            fluids.Add(new FluidProps(118, 7760.8)); //wet natural gas
            fluids.Add(new FluidProps(134, 638.6)); //landfill gas
            fluids.Add(new FluidProps(9, 324.9)); //ethylene
            fluids.Add(new FluidProps(14, 321.3)); //propylene
            fluids.Add(new FluidProps(17, 50.4)); //butylene
			//Not defined yet
            fluids.Add(new FluidProps(10, 0)); //neopentane ?
            fluids.Add(new FluidProps(13, 0)); //hexane
            fluids.Add(new FluidProps(11, 0)); //isohexane?
            fluids.Add(new FluidProps(8, 0)); //ispentane
        }

        public override void Calculate()
        {
            // List.Find returns a default FluidProps when no id matches, so an unknown id yields
            // 0, the same as the entries stored with 0.
            FluidProps fluid = fluids.Find(GetById);
            result = fluid.heatingValue;
        }

        public override double Calculate(double x)
        {
            // The cast truncates toward zero, so 111.9 looks up id 111.
            fluidId = (int)x;
            Calculate();
            return result;
        }
        
        static bool GetById(FluidProps fp)
        {
            if (fp.id == fluidId)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// An id and heating-value pair held in the lookup list.
    /// </summary>
    struct FluidProps
    {
        internal int id;
        internal double heatingValue;

        internal FluidProps(int id, double heatingValue)
        {
            this.id = id;
            this.heatingValue = heatingValue;
        }
    }
}
