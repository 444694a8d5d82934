/*
 * Records exceptions in the log file that the settings name, one line per exception.
 */
using System;
using System.IO;
using PMC.Properties;

namespace PMC
{
    /// <summary>
    /// Appends entries, one line each, to the log file.
    /// </summary>
    public class Log
    {
        private static Log _instance;
        public static Log Instance
        {
            get { return _instance ?? (_instance = new Log()); }
        }

        public void AddException(Exception e)
        {
            // The LogMessage becomes a string through its implicit conversion, and only the
            // message is kept, with no stack trace.
            string line = new LogMessage { Date = DateTime.Now, Message = e.Message, Type = LogType.Exception };
            File.AppendAllText(Settings.Default.LogFile, line + Environment.NewLine);
        }
    }
}
