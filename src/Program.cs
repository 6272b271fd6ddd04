using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace MILELOR.Cloud.DownLoad
{
    /// <summary>
    /// Startup allows only one instance of the tool. It requires the front-end data file and
    /// requires the detected front end not to be running. Only then does it show FrmLogin.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Kept in a static field for the whole run so the named mutex stays owned. It is closed on
        /// every early exit or in Application_ApplicationExit.
        /// </summary>
        private static Mutex appMutex = null;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool bnew = false;

            // Created already owned. bnew is false when another process holds the same name,
            // meaning the tool is already open.
            appMutex = new Mutex(true, "MILELOR.Cloud.DownLoad", out bnew);

            if (!bnew)
            {
                // The handle is closed before returning because this path never reaches the exit
                // handler.
                appMutex.Close();
                appMutex = null;
                MILELOR.Cloud.POS.MessageBoxEx.Show("警告:程序正在运行中, 请不要重复打开程序!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // PosData\Down.pos under the application directory must exist. Without it the tool
                // is taken to be outside a front-end directory.
                string strDownFile = Path.Combine(CurProc.AppDir, "PosData", "Down.pos");
                if (!File.Exists(strDownFile))
                {
                    appMutex.Close();
                    appMutex = null;
                    MILELOR.Cloud.POS.MessageBoxEx.Show("请把本工具放在前台目录下并检查前台目录下", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // CheckPos closes the mutex itself whenever it returns true.
                if (CheckPos()) 
                    return;
            }

            // This must run before any window is created, so it comes before FrmLogin is
            // constructed. CatchException routes UI-thread exceptions to
            // Application_ThreadException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // Covers exceptions raised outside the UI thread.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            
            Application.EnableVisualStyles();
            // Like SetUnhandledExceptionMode, this is only allowed before the first window is
            // created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmLogin());
        }

        /// <summary>
        /// Only logs. The process still ends after an exception reported here.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.DownLoadLog("程序出现异常退出，异常信息为UnhandledException：" + Utils.ToStringEx(e.ExceptionObject));
        }

        /// <summary>
        /// 应用程序退出
        /// </summary>
        public static void Application_ApplicationExit(object sender, EventArgs e)
        {
            // The mutex is null here if startup already closed it.
            if (appMutex != null)
            {
                appMutex.Close();
                appMutex = null;
            }
        }
        /// <summary>
        /// Only logs. With CatchException mode the message loop keeps running afterwards.
        /// </summary>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Log.DownLoadLog("程序出现异常退出，异常信息为ThreadException：" + Utils.ToStringEx(e.Exception));
        }

        /// <summary>
        /// 识别前台程序是那个版本
        /// </summary>
        private static bool CheckPos()
        {
            // Returns true when startup must stop, and the mutex is closed before returning true.
            // SysPara.Trade is set to the edition whose exe is found in the application directory.
            bool bQuit = false;
            try
            {
                Log.DownLoadLog("当前目录：" + CurProc.AppDir);
                // Only the application directory itself is searched, not subfolders.
                string[] sFiles = Directory.GetFiles(CurProc.AppDir, "*.exe");
                if (sFiles != null && sFiles.Length > 0)
                {
                    // Branch order decides the edition: if several front-end exes share the
                    // directory, the first match in this chain wins. EndsWith is case-sensitive,
                    // so a name differing only in case is not matched.
                    if (sFiles.FirstOrDefault(p => p.EndsWith("MILELOR.Cloud.POS.Farm.exe")) != null)
                    {
                        Log.DownLoadLog("检测到是农资版的数据下载工具");
                        // Trade is set before the running check, so it holds this edition even
                        // when startup is then cancelled.
                        SysPara.Trade = PosTrade.Farm;
                        if (IsRun("MILELOR.Cloud.POS.Farm.exe"))
                        {
                            Log.DownLoadLog("农资版前台正在运行，无法使用本工具下载数据，程序即将退出");
                            MILELOR.Cloud.POS.MessageBoxEx.Show("农资版前台正在运行，无法使用本工具下载数据，程序即将退出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (appMutex != null)
                            {
                                appMutex.Close();
                                appMutex = null;
                            }
                            bQuit = true;
                        }
                    }
                    else if (sFiles.FirstOrDefault(p => p.EndsWith("MILELOR.Cloud.POS.exe")) != null)
                    {
                        Log.DownLoadLog("检测到是商业版的数据下载工具");
                        SysPara.Trade = PosTrade.Commercial;
                        if (IsRun("MILELOR.Cloud.POS.exe"))
                        {
                            Log.DownLoadLog("商业版前台正在运行，无法使用本工具下载数据，程序即将退出");
                            MILELOR.Cloud.POS.MessageBoxEx.Show("商业版前台正在运行，无法使用本工具下载数据，程序即将退出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (appMutex != null)
                            {
                                appMutex.Close();
                                appMutex = null;
                            }
                            bQuit = true;
                        }
                    }
                    else if (sFiles.FirstOrDefault(p => p.EndsWith("MILELOR.Cloud.POS.Clothing.exe")) != null)
                    {
                        Log.DownLoadLog("检测到是服装版的数据下载工具");
                        SysPara.Trade = PosTrade.Clothing;
                        if (IsRun("MILELOR.Cloud.POS.Clothing.exe"))
                        {
                            Log.DownLoadLog("服装版前台正在运行，无法使用本工具下载数据，程序即将退出");
                            MILELOR.Cloud.POS.MessageBoxEx.Show("服装版前台正在运行，无法使用本工具下载数据，程序即将退出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (appMutex != null)
                            {
                                appMutex.Close();
                                appMutex = null;
                            }
                            bQuit = true;
                        }
                    }
                    else if (sFiles.FirstOrDefault(p => p.EndsWith("MILELOR.Cloud.POS.DBaby.exe")) != null)
                    {
                        Log.DownLoadLog("检测到是店宝贝的数据下载工具");
                        SysPara.Trade = PosTrade.Dbaby;
                        if (IsRun("MILELOR.Cloud.POS.DBaby.exe"))
                        {
                            Log.DownLoadLog("店宝贝前台正在运行，无法使用本工具下载数据，程序即将退出");
                            MILELOR.Cloud.POS.MessageBoxEx.Show("店宝贝前台正在运行，无法使用本工具下载数据，程序即将退出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (appMutex != null)
                            {
                                appMutex.Close();
                                appMutex = null;
                            }
                            bQuit = true;
                        }
                    }
                    else if (sFiles.FirstOrDefault(p => p.EndsWith("MILELOR.Cloud.POS.Food.exe")) != null)
                    {
                        Log.DownLoadLog("检测到是快餐版的数据下载工具");
                        SysPara.Trade = PosTrade.Food;
                        if (IsRun("MILELOR.Cloud.POS.Food.exe"))
                        {
                            Log.DownLoadLog("快餐版前台正在运行，无法使用本工具下载数据，程序即将退出");
                            MILELOR.Cloud.POS.MessageBoxEx.Show("快餐版前台正在运行，无法使用本工具下载数据，程序即将退出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (appMutex != null)
                            {
                                appMutex.Close();
                                appMutex = null;
                            }
                            bQuit = true;
                        }
                    }
                    else if (sFiles.FirstOrDefault(p => p.EndsWith("MILELOR.Cloud.POS.SelfCash.exe")) != null)
                    {
                        Log.DownLoadLog("检测到是自助收银的数据下载工具");
                        SysPara.Trade = PosTrade.SelfCash;
                        if (IsRun("MILELOR.Cloud.POS.SelfCash.exe"))
                        {
                            Log.DownLoadLog("自助收银前台正在运行，无法使用本工具下载数据，程序即将退出");
                            MILELOR.Cloud.POS.MessageBoxEx.Show("自助收银前台正在运行，无法使用本工具下载数据，程序即将退出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (appMutex != null)
                            {
                                appMutex.Close();
                                appMutex = null;
                            }
                            bQuit = true;
                        }
                    }
                    else if (sFiles.FirstOrDefault(p => p.EndsWith("MILELOR.Cloud.POS.MotherInfant.exe")) != null)
                    {
                        Log.DownLoadLog("检测到是母婴版的数据下载工具");
                        SysPara.Trade = PosTrade.Infant;
                        if (IsRun("MILELOR.Cloud.POS.MotherInfant.exe"))
                        {
                            Log.DownLoadLog("母婴版前台正在运行，无法使用本工具下载数据，程序即将退出");
                            MILELOR.Cloud.POS.MessageBoxEx.Show("母婴版前台正在运行，无法使用本工具下载数据，程序即将退出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (appMutex != null)
                            {
                                appMutex.Close();
                                appMutex = null;
                            }
                            bQuit = true;
                        }
                    }
                    else if (sFiles.FirstOrDefault(p => p.EndsWith("MILELOR.Cloud.POS.Weigh.exe")) != null)
                    {
                        Log.DownLoadLog("检测到是秤重版的数据下载工具");
                        SysPara.Trade = PosTrade.Weigh;
                        if (IsRun("MILELOR.Cloud.POS.Weigh.exe"))
                        {
                            Log.DownLoadLog("秤重版前台正在运行，无法使用本工具下载数据，程序即将退出");
                            MILELOR.Cloud.POS.MessageBoxEx.Show("秤重版前台正在运行，无法使用本工具下载数据，程序即将退出", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (appMutex != null)
                            {
                                appMutex.Close();
                                appMutex = null;
                            }
                            bQuit = true;
                        }
                    }
                    else
                    {
                        // The directory has exes, but none of the known front ends.
                        Log.DownLoadLog("请把本工具放在前台目录下并检查前台目录下");
                        MILELOR.Cloud.POS.MessageBoxEx.Show("请把本工具放在前台目录下并检查前台目录下", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (appMutex != null)
                        {
                            appMutex.Close();
                            appMutex = null;
                        }
                        bQuit = true;
                    }
                }
                else
                {
                    // The directory has no exe at all.
                    Log.DownLoadLog("请把本工具放在前台目录下并检查前台目录下");
                    MILELOR.Cloud.POS.MessageBoxEx.Show("请把本工具放在前台目录下并检查前台目录下", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (appMutex != null)
                    {
                        appMutex.Close();
                        appMutex = null;
                    }
                    bQuit = true;
                }
            }
            catch (Exception exc)
            {
                // Any failure during detection also stops startup.
                Log.DownLoadLog("检测是那个前台的下载程序失败：" + exc.Message);
                if (appMutex != null)
                {
                    appMutex.Close();
                }
                bQuit = true;
            }
            return bQuit;
        }

        /// <summary>
        /// 检测要运行的前台是否已启动
        /// </summary>
        /// <param name="exeName"></param>
        /// <returns></returns>
        private static bool IsRun(string exeName)
        {
            bool bQuit = false;
            try
            {
                // GetProcessesByName takes the name without its extension, e.g.
                // "MILELOR.Cloud.POS.Farm" for "MILELOR.Cloud.POS.Farm.exe". Any local process
                // with that name counts as running.
                Process[] pRunning = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exeName));

                if (pRunning != null && pRunning.Length > 0)
                {
                    Log.DownLoadLog("程序[" + exeName + "]已启动，不允许下载数据");
                    bQuit = true;
                }
                else
                {
                    Log.DownLoadLog("程序[" + exeName + "]没有启动，允许下载数据");
                    bQuit = false;
                }
            }
            catch (Exception exc)
            {
                // If the process list cannot be read, false is returned and the download is
                // allowed to go ahead.
                Log.DownLoadLog("识别程序[" + exeName + "]是否正在运行失败，错误:" + exc.Message);
            }
            return bQuit;
        }
    }
}
