/*
 * Checks the saved operating ranges of a database gas through the flow application service; fluids
 * of other categories pass without checks. msg is cleared on each call and gets fixed text when
 * the check fails.
 */
using Velledex.Common.SvcLogic;
using Velledex.EA.Entities;

namespace Velledex.Common.ConfigLogic
{
    /// <summary>
    /// Checks if temperature and pressure for a data base gases is within
    /// operating ranges specified by gas manufacturer.
    /// </summary>
    public class DBGasOperatingRangeRule : FluidRule, IValidate
    {
        private bool isFileVersionOlderThan650;

        public DBGasOperatingRangeRule(Fluid fluid, bool isFileVersionOlderThan650)
            : base(fluid)
        {
            this.isFileVersionOlderThan650 = isFileVersionOlderThan650;
        }

        #region IValidate Members

        public string ErrorMessage
        {
            get
            {
                return msg;
            }
        }

        public bool Validate()
        {
            bool true_bool = true;
            msg = string.Empty;

            if (FluidCategory.IsDbGas(fluid.Category))
            {
                // A new service instance is created on each call. The two CheckAndFix calls get
                // the fluid and run before CheckSavedOperatingRanges, in this order.
                IFlowAppSvc iFlowAppSvc = ServiceFactory.CreateInstance();
                iFlowAppSvc.CheckAndFixPressureForVersionBeforeNist14(fluid);
                iFlowAppSvc.CheckAndFixTemperatureForVersionBeforeNist14(fluid);

                CheckRangeResult range = new CheckRangeResult();
                // Only the returned bool is used; the CheckRangeResult passed in is not read here.
                true_bool = iFlowAppSvc.CheckSavedOperatingRanges(fluid, range);
                if (!true_bool)
                {
                    msg = "Operating range is incorrect";
                }
            }

            return true_bool;
        }

        #endregion

        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }
    }
}
