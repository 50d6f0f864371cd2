/*
 * An ArithmeticException subtype with parameterless, message, and message-plus-inner constructors,
 * each passing its arguments straight to the base class.
 */
using System;

namespace Velledex.Common.ReferenceEquations
{
    public class AgaDcmException : ArithmeticException
    {
        public AgaDcmException()
        {
        }

        public AgaDcmException(string mess)
            : base(mess)
        {
        }

        public AgaDcmException(string mess, Exception inn)
            : base(mess, inn)
        {
        }
    }
}
