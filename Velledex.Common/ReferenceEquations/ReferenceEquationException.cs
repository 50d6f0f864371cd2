using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// A reference equation could not be built or evaluated.
    /// </summary>
    public class ReferenceEquationException : Exception
    {
        public ReferenceEquationException(string message) : base(message) { }

        public ReferenceEquationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
