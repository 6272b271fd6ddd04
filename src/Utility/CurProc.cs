using System;

namespace MILELOR.Utility
{
    /// <summary>
    /// 当前进程
    /// </summary>
    public static class CurProc
    {
        /// <summary>
        /// 程序所在目录
        /// </summary>
        public static string AppDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
