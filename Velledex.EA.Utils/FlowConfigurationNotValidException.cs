/*
 * An ArgumentException subtype whose only constructor passes its message to the base class.
 */
using System;

namespace Velledex.EA.Utils
{
    public class FlowConfigurationNotValidException : ArgumentException
    {
        public FlowConfigurationNotValidException(string message)
            : base(message)
        {
        }
    }
}
