using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Represents an exceptional condition triggered by a failed
    /// IsoPhysProps (IPP) calculation.
    /// </summary>
    public class AgaGcmISOPhysPropsCalculationException : System.ArithmeticException
    {
        public AgaGcmISOPhysPropsCalculationException()
            :base()
        {
        }

        /// <summary>
        /// The message is the VIRGS or CHARGS error text collected during CalculateGCM.
        /// </summary>
        public AgaGcmISOPhysPropsCalculationException(string mess)
            : base(mess)
        {

        }

        public AgaGcmISOPhysPropsCalculationException(string mess, Exception inn)
            : base(mess, inn)
        {
        }

    }
}
