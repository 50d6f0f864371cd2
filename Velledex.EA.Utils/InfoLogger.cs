/*
 * Logs "Method entry" when created and "Method exit" when disposed, so a using block brackets a
 * method in the log.
 */
using System;

namespace Velledex.EA.Utils
{
    public class InfoLogger : IDisposable
    {
        private readonly string methodName;

        public InfoLogger(string methodName)
        {
            this.methodName = methodName;
            Logger.WriteInfo(methodName, "Method entry");
        }

        public void Dispose()
        {
            Logger.WriteInfo(methodName, "Method exit");
        }
    }
}
