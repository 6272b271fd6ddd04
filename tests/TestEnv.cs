/*
 * Builds a separate environment for each test. It copies PosData.json into a temp file, which a
 * PosService at Url serves. It also empties PosData/Down.pos, removes the Images folder and points
 * SysPara at that service. Static helpers let tests log in through the business layer, query a
 * SQLite file and run a form on its own STA thread, driving it through Invoke and reflection on
 * non-public members. They can also poll for conditions, read download logs and close a message
 * box. Dispose stops the service and deletes the temp data file. All tests share Down.pos and the
 * static SysPara settings, so they run one at a time.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub.Common;
using MILELOR.Cloud.POS.Transfer.Api.Request;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test: an empty PosData/Down.pos in the test folder (the program's folder here) and the
    /// stand-in service on the port of tests/App.config, serving a copy of its data file.
    /// </summary>
    public class TestEnv : IDisposable
    {
        public const string Url = "http://127.0.0.1:18724/Service.svc";
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Db = Path.Combine(Dir, "PosData", "Down.pos");
        /// <summary>
        /// Each instance gets its own temp file, which Dispose deletes.
        /// </summary>
        public readonly string DataFile = Path.GetTempFileName();
        private PosService service;

        public TestEnv()
        {
            File.Copy(Path.Combine(Dir, "PosData.json"), DataFile, true);
            Directory.CreateDirectory(Path.GetDirectoryName(Db));
            // Each test starts from a zero-length Down.pos in place of what an earlier test left.
            File.WriteAllText(Db, string.Empty);
            // Removes images that an earlier test may have left.
            if (Directory.Exists(Path.Combine(Dir, "PosData", "Images")))
                Directory.Delete(Path.Combine(Dir, "PosData", "Images"), true);
            SysPara.Trade = PosTrade.Normal;
            SysPara.svrAddr = Url;
            // Starts only after DataFile holds the fresh copy, so the service serves this test's
            // data.
            StartService();
        }

        public void StartService()
        {
            // A new PosService is made on each start. StopService followed by StartService
            // therefore serves the same DataFile again, including edits made through Data.
            service = new PosService(Url, DataFile);
            service.Start();
        }

        public void StopService()
        {
            service.Stop();
        }

        public virtual void Dispose()
        {
            service.Stop();
            File.Delete(DataFile);
        }

        public JObject Data
        {
            // The file is parsed again on every get. Changes to the returned JObject reach the
            // service only when the object is assigned back through set.
            get { return JObject.Parse(File.ReadAllText(DataFile)); }
            set { File.WriteAllText(DataFile, value.ToString()); }
        }

        /// <summary>
        /// Logs in as the program does, through BizSysOper and ParamHelper.
        /// </summary>
        public static void Login()
        {
            new BizUpgrade().UpdataDown();
            UserInfo args = new UserInfo { sUserId = "1001", sUserPwd = "1234", sIsfast = "0", iSoftid = 1001 };
            LoginUserResult result = new BizSysOper().Login(args);
            // Fails the test, with errMsg as its message, when login does not succeed.
            Assert.True(result.bResult, result.errMsg);
            ParamHelper.SetParamAfterLogin(result, args);
        }

        public static DataTable Query(string db, string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + db))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                // Parameters bind by position: values[0] is @p0 and values[1] is @p1. For example,
                // Query(db, "select * from t where a=@p0 and b=@p1", 1, "x").
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                DataTable table = new DataTable();
                // The rows are loaded into the table before the connection is disposed, so the
                // table stays usable after return.
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
                return table;
            }
        }

        /// <summary>
        /// Creates the form on a UI thread of its own and runs it; returns once it is shown.
        /// </summary>
        public static T Show<T>(Func<T> create) where T : Form
        {
            T form = null;
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                form = create();
                form.Shown += (s, e) => shown.Set();
                // Runs the form's message loop on this thread. Show returns while the loop keeps
                // running.
                Application.Run(form);
            });
            // WinForms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the process alive once tests end.
            thread.IsBackground = true;
            thread.Start();
            // Waits up to 20 s for Shown. The form field is assigned before Application.Run, so it
            // is set once the event is signalled.
            Assert.True(shown.WaitOne(20000), "form not shown");
            return form;
        }

        public static void Ui(Control control, Action action)
        {
            // Runs the action on the control's UI thread and blocks until it finishes.
            control.Invoke(action);
        }

        public static T Get<T>(object obj, string field)
        {
            // Looks up only non-public instance fields. Any other name makes GetField return null,
            // and the call then throws.
            return (T)obj.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        public static object Call(object obj, string method, params object[] args)
        {
            // When a Type is passed, a static method on that type is called with a null target.
            // Otherwise the method is found on the object's runtime type.
            Type type = obj as Type ?? obj.GetType();
            return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Invoke(obj is Type ? null : obj, args);
        }

        public static void WaitFor(Func<bool> condition, string what, int ms = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Checks the condition every 50 ms. The condition is tested before the deadline, so a
            // wait that succeeds just before timing out still passes.
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        public static string LogText(string dir)
        {
            string logDir = Path.Combine(dir, "Log");
            // Joins every DownLoad*.log in the order GetFiles returns them, with no separator.
            // Returns empty text when there is no Log folder.
            return Directory.Exists(logDir) ? string.Concat(Directory.GetFiles(logDir, "DownLoad*.log").Select(File.ReadAllText)) : string.Empty;
        }

        /// <summary>
        /// Closes the first message box that opens in this process.
        /// </summary>
        public static void CloseMessageBox()
        {
            Form box = null;
            // Finds the box by its type name and visibility. The lambda stores the match in box.
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null, "message box");
            Thread.Sleep(200);
            // Closes the box on its own UI thread through Invoke, 200 ms after finding it.
            Ui(box, box.Close);
        }
    }
}
