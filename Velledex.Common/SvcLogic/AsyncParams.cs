using System;

namespace Velledex.Common.SvcLogic
{
    /// <summary>
    /// Helper class for async calling. Contains parameters necessary
    /// for method call to complete
    /// </summary>
    class AsyncParams
    {
        /// <summary>
        /// Async delegate
        /// </summary>
        public MulticastDelegate Dlgt;

        /// <summary>
        /// Change current dir before calling the method?
        /// </summary>
        public bool ChangeCurrentDir;
        /// <summary>
        /// Method parameters
        /// </summary>
        public object[] Parameters;
        /// <summary>
        /// Method call result
        /// </summary>
        public object ReturnAsync;
    }
}
