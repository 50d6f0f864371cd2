/*
 * Builds log lines such as "Run:Thread_7:Message: text". When an exception is given, its message
 * is appended with the message of each nested inner exception.
 */
using System;
using System.Threading;

namespace Velledex.EA.Utils
{
    public static class LogHelper
    {
        public static string FormatMessage(string method, string message, Exception e)
        {
            string thread = "Thread_" + Thread.CurrentThread.ManagedThreadId;

            if (e != null)
            {
                string mess = e.Message;
                HandleInnerEx(e, ref mess);

                return string.Format("{0}:{1}:Message: {2} Exception: {3}",
                    method, thread, message, mess);
            }

            return string.Format("{0}:{1}:Message: {2}", method, thread, message);
        }

        /// <summary>
        /// Recurses down the InnerException chain. For example, "A" wrapping "B", which wraps "C",
        /// yields "A, inner message: B, inner message: C".
        /// </summary>
        private static void HandleInnerEx(Exception e, ref string mess)
        {
            if (e.InnerException != null)
            {
                mess += ", inner message: " + e.InnerException.Message;
                e = e.InnerException;
                HandleInnerEx(e, ref mess);
            }
        }
    }
}
