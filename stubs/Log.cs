// Stand-in for the logging library (ValteMex.Logging): hands every message to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.Globalization;

namespace ValteMex.Logging
{
	public class Log
	{
		public void Info(object message)
		{
			Write("INFO", message, null);
		}

		public void InfoFormat(string format, params object[] args)
		{
			Write("INFO", Format(format, args), null);
		}

		public void DebugFormat(string format, params object[] args)
		{
			Write("DEBUG", Format(format, args), null);
		}

		public void Warn(object message)
		{
			Write("WARN", message, null);
		}

		public void WarnFormat(string format, params object[] args)
		{
			Write("WARN", Format(format, args), null);
		}

		public void Error(object message)
		{
			Write("ERROR", message, null);
		}

		public void Error(object message, Exception exception)
		{
			Write("ERROR", message, exception);
		}

		public void ErrorFormat(string format, params object[] args)
		{
			Write("ERROR", Format(format, args), null);
		}

		private static string Format(string format, object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}

		private static void Write(string level, object message, Exception exception)
		{
			Trace.WriteLine(exception == null ? Convert.ToString(message) : message + " " + exception, level);
		}
	}
}
