/*
 * Appends lines, each prefixed with the time to the millisecond, to a Log folder under the program
 * directory. Each category goes to its own file, named by the category followed by the current day
 * as yyyyMMdd.
 */
using System;
using System.IO;
using System.Text;

namespace MILELOR.Utility
{
    /// <summary>
    /// 日志, 按天写入程序目录下的 Log 文件夹
    /// </summary>
    public static class Log
    {
        private static readonly object locker = new object();

        public static void DownLoadLog(string msg)
        {
            Write("DownLoad", msg);
        }

        public static void WriteDebug(string msg)
        {
            Write("Debug", msg);
        }

        private static void Write(string name, string msg)
        {
            try
            {
                // The lock keeps concurrent writers in this process from appending to the same
                // file at once.
                lock (locker)
                {
                    string dir = Path.Combine(CurProc.AppDir, "Log");
                    // The folder is created on every call; this does nothing if it already exists.
                    Directory.CreateDirectory(dir);
                    DateTime now = DateTime.Now;
                    File.AppendAllText(Path.Combine(dir, name + now.ToString("yyyyMMdd") + ".log"),
                        now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + msg + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
                //日志写不进去时不影响程序
            }
        }
    }
}
