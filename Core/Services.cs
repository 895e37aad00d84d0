/*
 * Two static helpers: LoggingService writes timestamped lines tagged DEBUG, INFO or ERROR to
 * standard error, and MessageService shows message boxes captioned with DefaultMessageBoxTitle.
 */
using System;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Writes the program's log lines, with time and level, to the standard error stream.
    /// </summary>
    public static class LoggingService
    {
        public static void Debug(string message)
        {
            Write("DEBUG", message);
        }

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        public static void Error(string message, Exception ex)
        {
            // The exception is appended on a new line through its ToString, so its type, message
            // and stack trace are logged together.
            Write("ERROR", message + Environment.NewLine + ex);
        }

        private static void Write(string level, string message)
        {
            // Uses local time in year-month-day order with a 24-hour clock, followed by the level
            // and the message.
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1} {2}", DateTime.Now, level, message);
        }
    }

    /// <summary>
    /// Message boxes with the program's title.
    /// </summary>
    public static class MessageService
    {
        /// <summary>
        /// Empty until it is set, so message boxes have an empty caption by default.
        /// </summary>
        public static string DefaultMessageBoxTitle = "";

        public static DialogResult AskYesNoCancel(string question)
        {
            return MessageBox.Show(question, DefaultMessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, DefaultMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
