/*
 * Routes error, warning and information messages, formatted by LogHelper, through
 * System.Diagnostics.Trace at the matching level.
 */
using System;
using System.Diagnostics;

namespace Velledex.EA.Utils
{
    public static class Logger
    {
        /// <summary>
        /// Runs once, before the first call. It adds an EventLogTraceListener for the Application
        /// log, so any Trace output in the process also reaches that event log under this source
        /// name.
        /// </summary>
        static Logger()
        {
            var el = new EventLog("Application");
            el.Source = "Engineering Assistant";
            Trace.Listeners.Add(new EventLogTraceListener(el));
        }

        public static void WriteError(string methodName, string message, Exception e)
        {
            Trace.TraceError(LogHelper.FormatMessage(methodName, message, e));
        }

        public static void WriteWarning(string methodName, string message, Exception e)
        {
            Trace.TraceWarning(LogHelper.FormatMessage(methodName, message, e));
        }

        /// <summary>
        /// This method used by InfoLogger for logging info messages in enter and exit points of method
        /// </summary>
        public static void WriteInfo(string methodName, string message)
        {
            Trace.TraceInformation(LogHelper.FormatMessage(methodName, message, null));
        }
    }
}
