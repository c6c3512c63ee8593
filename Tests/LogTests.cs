using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Lorravo.DebugClient;
using Lorravo.Diagnostics;
using Xunit;

namespace Lorravo.Tests
{
    /// <summary>
    /// Outside LogTests, whose static log would start first in the new domain.
    /// </summary>
    static class NoLog
    {
        public static void Initialise()
        {
            Debug.Initialise(DebugLevel.None, (string)AppDomain.CurrentDomain.GetData("folder"));
        }
    }

    public class LogTests
    {
        // Debug keeps one log file for the process.
        static readonly string Folder = StartLog();

        static string StartLog()
        {
            string folder = Machine.NewFolder() + Path.DirectorySeparatorChar;
            Debug.Initialise(DebugLevel.Low, folder);
            return folder;
        }

        static string LogText()
        {
            string file = Directory.GetFiles(Folder, "*.Log").Single();
            using (StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Fact]
        public void DebugWritesItsLinesToTheLogFileInTheGivenFolder()
        {
            Debug.LogMessage(ErrorLevel.Telephony, MethodBase.GetCurrentMethod(), "line seen");

            string text = LogText();
            Assert.Contains("Starting ....", text);
            Assert.Contains("Type [Telephony] : ", text);
            Assert.Contains("[DebugWritesItsLinesToTheLogFileInTheGivenFolder][Lorravo.Tests.LogTests] : line seen", text);
        }

        [Fact]
        public void LevelNoneStartsNoLogFile()
        {
            // Debug is static, so the other tests' log file is left alone in a domain of its own.
            string folder = Machine.NewFolder() + Path.DirectorySeparatorChar;
            AppDomain domain = AppDomain.CreateDomain("no log", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            domain.SetData("folder", folder);
            domain.DoCallBack(NoLog.Initialise);
            AppDomain.Unload(domain);

            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void LogManagerLinesReachTheLogFileUnderTheCaller()
        {
            LogManager.Chapter("Chapter one").InfoFormat("{0} plug-ins", 2);
            LogManager.Chapter("Chapter two").Error("failed: ", new InvalidOperationException("no port"));

            string text = LogText();
            Assert.Contains("Type [Information] : [Lorravo.Tests.dll][LogManagerLinesReachTheLogFileUnderTheCaller][Lorravo.Tests.LogTests] : Chapter one : 2 plug-ins", text);
            Assert.Contains("Type [Exception] : ", text);
            Assert.Contains("Chapter two : failed: System.InvalidOperationException: no port", text);
        }
    }
}
