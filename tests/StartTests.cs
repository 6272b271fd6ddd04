using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using MILELOR.Cloud.DownLoad;
using MILELOR.Cloud.POS.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start checks and the whole path, with the real MILELOR.Cloud.DownLoad.exe under Mono in a
    /// folder of its own, the stand-in front-end beside it and keys and clicks sent by xdotool.
    /// </summary>
    public class StartTests : TestEnv
    {
        private readonly List<Process> started = new List<Process>();

        /// <summary>
        /// A program folder: the tool with the tests' settings (but mode "0"), PosData/Down.pos
        /// unless told otherwise, and the stand-in front-end under the given name.
        /// </summary>
        private static string Folder(string frontEnd, bool downPos = true)
        {
            string dir = Path.Combine(Path.GetTempPath(), "down-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "PosData"));
            foreach (string file in Directory.GetFiles(Dir, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("xunit")))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            File.Copy(Path.Combine(Dir, "MILELOR.Cloud.DownLoad.exe"), Path.Combine(dir, "MILELOR.Cloud.DownLoad.exe"));
            File.WriteAllText(Path.Combine(dir, "MILELOR.Cloud.DownLoad.exe.config"),
                File.ReadAllText(Path.Combine(Dir, "Tests.dll.config")).Replace("key=\"mode\" value=\"1\"", "key=\"mode\" value=\"0\""));
            if (downPos)
                File.WriteAllText(Path.Combine(dir, "PosData", "Down.pos"), string.Empty);
            if (frontEnd != null)
                File.Copy(Path.Combine(Dir, "PosFront.exe"), Path.Combine(dir, frontEnd));
            return dir;
        }

        private Process Start(string dir, string file, string args = "")
        {
            Process process = Process.Start(new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false });
            started.Add(process);
            return process;
        }

        private static string Xdo(string args, bool check = true)
        {
            Process xdo = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string output = xdo.StandardOutput.ReadToEnd().Trim();
            Assert.True(xdo.WaitForExit(15000) && (xdo.ExitCode == 0 || !check), "xdotool " + args);
            return output;
        }

        /// <summary>
        /// The tool shows the message, and once it is answered ends without opening the login window.
        /// </summary>
        private void Refuses(string dir, string message)
        {
            Process tool = Start(dir, "mono", "MILELOR.Cloud.DownLoad.exe");
            WaitFor(() => LogText(dir).Contains("提示：" + message), message);
            // xdotool's search can't match Chinese titles; the message box is the active window
            WaitFor(() => Xdo("getactivewindow getwindowname", false) == "提示", "the message box");
            Ended(tool, "key Return", "the tool to end after: " + message);
            Assert.DoesNotContain("本系统是否是win10", LogText(dir));
        }

        /// <summary>
        /// Sends the input until the tool ends: under Mono a window can be found, and even be
        /// active, before it takes input, and input that comes before is lost.
        /// </summary>
        private static void Ended(Process tool, string input, string what)
        {
            WaitFor(() =>
            {
                if (!tool.HasExited)
                    Xdo(input, false);
                return tool.WaitForExit(1000);
            }, what, 20000);
        }

        /// <summary>
        /// The tool's login window once it is active (under Mono it is mapped, and so made active,
        /// only once its Load has run): a window named Form1 that was not there before the tool
        /// started, as another test's login window may still be.
        /// </summary>
        private static string LoginWindow(string before)
        {
            string id = null;
            WaitFor(() => (id = Xdo("getactivewindow", false)) != "" && !before.Split('\n').Contains(id)
                && Xdo("getwindowname " + id, false) == "Form1", "the login window");
            return id;
        }

        public override void Dispose()
        {
            foreach (Process process in started.Where(p => !p.HasExited))
                process.Kill();
            base.Dispose();
        }

        [Fact]
        public void CheckPosSetsTheEditionThatLoginStartsAfterTheDownload()
        {
            Dictionary<string, PosTrade> editions = new Dictionary<string, PosTrade>
            {
                { "MILELOR.Cloud.POS.exe", PosTrade.Office },
                { "MILELOR.Cloud.POS.Farm.exe", PosTrade.Lumber },
                { "MILELOR.Cloud.POS.Clothing.exe", PosTrade.Clothing },
                { "MILELOR.Cloud.POS.DBaby.exe", PosTrade.Baby },
                { "MILELOR.Cloud.POS.Food.exe", PosTrade.Food },
                { "MILELOR.Cloud.POS.SelfCash.exe", PosTrade.AutoCash },
                { "MILELOR.Cloud.POS.MotherInfant.exe", PosTrade.MotherBaby },
                { "MILELOR.Cloud.POS.Weigh.exe", PosTrade.WeighPoint },
            };
            Type program = typeof(FrmLogin).Assembly.GetType("MILELOR.Cloud.DownLoad.Program");
            foreach (KeyValuePair<string, PosTrade> edition in editions)
            {
                string file = Path.Combine(Dir, edition.Key);
                File.WriteAllText(file, string.Empty);
                try
                {
                    SysPara.Trade = PosTrade.Restaurant;
                    Assert.False((bool)Call(program, "CheckPos"), edition.Key);
                    Assert.Equal(edition.Value, SysPara.Trade);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void StartRefusesWithoutDownPosWithoutFrontEndAndWhileTheFrontEndRuns()
        {
            string dir = Folder("MILELOR.Cloud.POS.exe", false);
            Refuses(dir, "请把本工具放在前台目录下并检查前台目录下");
            Assert.DoesNotContain("当前目录", LogText(dir));

            dir = Folder(null);
            Refuses(dir, "请把本工具放在前台目录下并检查前台目录下");
            Assert.Contains("当前目录", LogText(dir));

            dir = Folder("MILELOR.Cloud.POS.Farm.exe");
            Start(dir, Path.Combine(dir, "MILELOR.Cloud.POS.Farm.exe"));
            WaitFor(() => File.Exists(Path.Combine(dir, "PosFront.log")), "the front-end");
            Refuses(dir, "农资版前台正在运行，无法使用本工具下载数据，程序即将退出");
        }

        [Fact]
        public void CloseButtonEndsTheProgram()
        {
            string dir = Folder("MILELOR.Cloud.POS.exe");
            string before = Xdo("search --name ^Form1$", false);
            Process tool = Start(dir, "mono", "MILELOR.Cloud.DownLoad.exe");
            // btnClose, in the window's own coordinates
            Ended(tool, "mousemove --window " + LoginWindow(before) + " 244 189 click 1", "the tool to end");
        }

        [Fact]
        public void LogInDownloadStartTheFrontEndAndExit()
        {
            string dir = Folder("MILELOR.Cloud.POS.exe");
            string db = Path.Combine(dir, "PosData", "Down.pos");
            // a row from before, which mode "0" wipes before the download
            Query(db, "CREATE TABLE bi_t_item_info (item_no, item_name, item_clsno, sale_price, PRIMARY KEY (item_no)); INSERT INTO bi_t_item_info VALUES (@p0, @p1, @p2, @p3)", "JUNK", "", "", 0);
            string before = Xdo("search --name ^Form1$", false);
            Process tool = Start(dir, "mono", "MILELOR.Cloud.DownLoad.exe");
            LoginWindow(before);
            System.Threading.Thread.Sleep(1000); // until the window takes keys
            Xdo("type --delay 40 1001");
            Xdo("key Return");
            Xdo("type --delay 40 1001");
            Xdo("key Return");
            Xdo("type --delay 40 1234");
            Xdo("key Return");
            WaitFor(() => tool.HasExited, "the tool to end", 30000);
            WaitFor(() => File.Exists(Path.Combine(dir, "PosFront.log")), "the front-end");
            Assert.Contains("started MILELOR.Cloud.POS.exe", File.ReadAllText(Path.Combine(dir, "PosFront.log")));
            foreach (Process front in Process.GetProcessesByName("MILELOR.Cloud.POS"))
                front.Kill();

            Assert.Equal(new[] { "6901", "6902", "6903", "6904", "6905" },
                Query(db, "SELECT item_no FROM bi_t_item_info ORDER BY item_no").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
            Assert.Equal("1001", Query(db, "SELECT sys_value FROM sys_systemparam WHERE sys_id = @p0", "StoreId").Rows[0][0]);
            Assert.Equal("0001", Query(db, "SELECT sys_value FROM sys_systemparam WHERE sys_id = @p0", "LastUseBranchNo").Rows[0][0]);
            Assert.Equal(1, Query(db, "SELECT * FROM sys_systemparam WHERE sys_id = @p0", "1005").Rows.Count);
            Assert.Contains("下载完成", LogText(dir));
        }
    }
}
