/*
 * An exception whose Message returns the stored string, which is null when the exception is built
 * without one.
 */
using System;

namespace Velledex.Report.Pdf
{
	class ReportException : ApplicationException
	{
		public override string Message
		{
			get { return msg; }
		}

		protected string msg;

		public ReportException() { }
		public ReportException(string message) { msg = message; }
	}
}
