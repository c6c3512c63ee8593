/*
 * Writes timestamped diagnostic lines through System.Diagnostics.Trace into a log file. Initialise
 * sets the level and opens the file, attaching a trace listener. LogMessage then formats each
 * entry with the calling method's module, name and declaring type. LevelofDebug only decides
 * whether the file opens, so messages are not filtered by level.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Lorravo.DebugClient
{
	public static class Debug
	{
		static FileStream DebugStream = null;
		static TextWriterTraceListener DebugTraceListener = null;
		/// <summary>
		/// Stays Low until Initialise replaces it.
		/// </summary>
		public static DebugLevel LevelofDebug = DebugLevel.Low;

		public static void Initialise(DebugLevel Level, string LogFilePath)
		{
			LevelofDebug = Level;
			StartLogFile(LogFilePath);
		}

		static void StartLogFile(string LogFilePath)
		{
			// LogFilePath is joined without a separator, so it must end in one; time parts are
			// unpadded, so 14:05:09 gives 14_5_9.
			string LogFileName = String.Format("{0}{1}-{2}-{3}_{4}_{5}{6}", LogFilePath, "IntuitionAnswer", DateTime.Now.ToLongDateString(), DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString(), DateTime.Now.Second.ToString(), ".Log");

			// A file opens unless Initialise was given None.
			if (LevelofDebug > DebugLevel.None)
			{
				if (DebugStream == null)
				{
					if (File.Exists(LogFileName))
						File.Delete(LogFileName);
					DebugStream = new FileStream(LogFileName, FileMode.Create);
				}
				if (DebugTraceListener == null)
				{
					DebugTraceListener = new TextWriterTraceListener(DebugStream);
				}
				Trace.Listeners.Add(DebugTraceListener);
				// AutoFlush pushes each line to the file at once, so nothing waits in a buffer.
				Trace.AutoFlush = true;
				Trace.WriteLine("Starting ....");
			}
			else
			{
				if (DebugTraceListener != null)
				{
					Trace.Listeners.Remove(DebugTraceListener);
					DebugTraceListener.Close();
				}
			}
		}

		public static void LogMessage(ErrorLevel Type, MethodBase Method, string Message)
		{
			WriteToLogFile(Type, Method, Message);
		}

		static void WriteToLogFile(ErrorLevel Type, MethodBase Method, string Message)
		{
			// Method must be non-null and have a declaring type, or this line throws.
			Trace.WriteLine(String.Format("{0} : Type [{1}] : [{2}][{3}][{4}] : {5}", DateTime.Now.ToString(), GetErrorType(Type), Method.Module, Method.Name, Method.DeclaringType.FullName, Message));
		}

		static void ShowErrorDialog(ErrorLevel Type, string Component, string Message)
		{

		}

		static string GetErrorType(ErrorLevel Level)
		{
			switch (Level)
			{
				case ErrorLevel.Error:
					{
						return "Error";
					}
				case ErrorLevel.Exception:
					{
						return "Exception";
					}
				case ErrorLevel.Information:
					{
						return "Information";
					}
				case ErrorLevel.Telephony:
					{
						return "Telephony";
					}
				// Reached only by integer values cast to ErrorLevel outside the four names.
				default:
					{
						return "Unknown";
					}
			}
		}
	}

	

	public enum ErrorLevel { Error, Exception, Information, Telephony }
	public enum DebugLevel { None, Low, Medium, High }
}
