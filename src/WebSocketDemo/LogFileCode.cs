/*
 * Appends a timestamped line to a log file named by the current date, in a Log folder beside the
 * program. It creates the folder when needed, and each call opens and closes the file.
 */
using System;
using System.IO;

namespace WebSocketDemo
{
    public class LogFileCode
    {
        /// <summary>
        /// 写一行日志（时间和内容）到程序目录下 Log 文件夹中当天的日志文件
        /// </summary>
        /// <param name="message">日志内容</param>
        public static void WriteLogMessage(string message)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
        }
    }
}
