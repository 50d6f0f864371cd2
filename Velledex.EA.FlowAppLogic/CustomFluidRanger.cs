using System;
using Velledex.EA.Entities;
using Velledex.Common;
using System.Windows.Forms;
using Velledex.Common.Calc;

namespace Velledex.EA.FlowAppLogic
{
    /// <summary>
    /// Checks a custom fluid's operating limits against its nominal values and the fixed absolute
    /// limits, and reports the first limit found out of range.
    /// </summary>
    public class CustomFluidRanger : OperatingRanger, ICheckableRange
    {
        /// <summary>
        /// Верхний предел для Ру, 6170 барa (89480 psia)
        /// </summary>
        private const double UPL = 6170;

        /// <summary>
        /// Нижний предел для Ру, 0,5 барa
        /// </summary>
        private const double LPL = 0.5;

        /// <summary>
        ///  Верхний предел для температуры, 3500 °C
        /// </summary>
        private const double UTL = 3500;

        /// <summary>
        /// Нижний предел для температуры, -459,67 °F
        /// </summary>
        private const double LTL = -459.67;
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="fp">Пользовательские параметры</param>
        /// <param name="fluidId">Id жидкости</param>
        public CustomFluidRanger(FluidParams fp, Int32 fluidId)
            : base(fp, fluidId)
        {}
        #region ICheckableRange Members

        /// <summary>
        /// Выполняет проверку входящей жидкости базовых параметров на предмет возможности робота с данным решением
        /// </summary>
        /// <returns>
        /// Результат проверки с допустимыми пределами параметров
        /// и признаком параметра, вышедшего за пределы
        /// </returns>
        public CheckRangeResult ValidateRange(FluidParams f)
        {
            CheckRangeResult res = new CheckRangeResult();
            SetMembersByFluidParams(f);

            // Start from the fixed absolute limits; a failing check replaces the opposite bound
            // with the nominal value.
            res.Pmin = LPL;
            res.Pmax = UPL;
            res.Tmin = LTL;
            res.Tmax = UTL;

            #region 1 Первыми проверяем пределы рабочих параметров - pmin tmin pmax tmax
            // Each failure returns at once, so at most one Delta flag is set. pmin has no zero
            // guard, so a pmin of 0 fails the 0.5 check below.
            if (Calculator.MoreOrEqualS((float)pmin, (float)pnom))
            {
                // With pnom = 10, the reported pmin range becomes 0.5 to 10.
                res.DeltaPmin = 1.0;
                res.Pmax = pnom;
                return res;
            }

            if ((float)pmin < (float)LPL)
            {
                res.DeltaPmin = 1.0;
                res.Pmax = pnom;
                return res;
            }

            // A zero pmax, tmin or tmax means the limit is unset and its checks are skipped.
            if ((float)pmax != 0f)
            {
                if (Calculator.LessOrEqualS((float)pmax, (float)pnom))
                {
                    res.DeltaPmax = 1.0;
                    res.Pmin = pnom;
                    return res;
                }

                if ((float)pmax > (float)UPL)
                {
                    res.DeltaPmax = 1.0;
                    res.Pmin = pnom;
                    return res;
                }
            }

            if ((float)tmin != 0f)
            {
                if (Calculator.MoreOrEqualS((float)tmin, (float)tnom))
                {
                    res.DeltaTmin = 1.0;
                    res.Tmax = tnom;
                    return res;
                }

                // Here a value equal to the limit also fails, unlike the pmin check.
                if ((float)tmin <= (float)LTL)
                {
                    res.DeltaTmin = 1.0;
                    res.Tmax = tnom;
                    return res;
                }
            }

            if ((float)tmax != 0f)
            {
                if (Calculator.LessOrEqualS((float)tmax, (float)tnom))
                {
                    res.DeltaTmax = 1.0;
                    res.Tmin = tnom;
                }

                if ((float)tmax > (float)UTL)
                {
                    res.DeltaTmax = 1.0;
                    res.Tmin = tnom;
                    res.Tmax = UTL;
                    return res;
                }
            }
            #endregion

            return res;
        }

        #endregion

    }
}
