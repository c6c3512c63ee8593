using System;
using System.Diagnostics;

namespace Lorravo.Diagnostics
{
	/// <summary>
	/// Hands out a logger per chapter (usually a module name). Every line goes through
	/// Lorravo.DebugClient.Debug, so it lands in the log file that Debug.Initialise opened.
	/// </summary>
	public static class LogManager
	{
		public static Logger Chapter(string chapter)
		{
			return new Logger(chapter);
		}

		/// <summary>
		/// The call stack of the method that asks for it.
		/// </summary>
		public static string GetStackTraceString()
		{
			return new StackTrace(1, false).ToString().Trim();
		}
	}

	public class Logger
	{
		private string _chapter;

		internal Logger(string chapter)
		{
			_chapter = chapter;
		}

		public void Info(object message)
		{
			Write(DebugClient.ErrorLevel.Information, message);
		}

		public void InfoFormat(string format, params object[] args)
		{
			Write(DebugClient.ErrorLevel.Information, String.Format(format, args));
		}

		public void Warn(object message)
		{
			Write(DebugClient.ErrorLevel.Error, message);
		}

		public void Error(object message)
		{
			Write(DebugClient.ErrorLevel.Error, message);
		}

		public void Error(object message, Exception exception)
		{
			Write(DebugClient.ErrorLevel.Exception, message + exception.ToString());
		}

		public void ErrorFormat(string format, params object[] args)
		{
			Write(DebugClient.ErrorLevel.Error, String.Format(format, args));
		}

		private void Write(DebugClient.ErrorLevel level, object message)
		{
			// Frame 0 is this method and frame 1 the public member, so frame 2 is the caller.
			DebugClient.Debug.LogMessage(level, new StackFrame(2).GetMethod(), _chapter + " : " + message);
		}
	}
}
