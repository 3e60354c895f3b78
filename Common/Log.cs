using System;
using System.IO;

namespace PostitCommon
{
    /// <summary>
    /// Writes each line to the console and, once LogFile is set, appends it to that file too.
    /// </summary>
    public class Log
    {
        public static string LogFile;

        public static void WriteShort(string text)
        {
            Console.WriteLine(text);
            if (!string.IsNullOrEmpty(LogFile))
            {
                File.AppendAllText(LogFile, text + Environment.NewLine);
            }
        }

        /// <summary>
        /// As WriteShort, with the date and time in front.
        /// </summary>
        public static void Write(string text)
        {
            WriteShort(DateTime.Now.ToString() + " " + text);
        }
    }
}
