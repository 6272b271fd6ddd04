/*
 * Drives the FrmDownBigData download dialog against the data served by TestEnv and checks what
 * reaches the database, the settings and the image folder. Download runs the modal dialog on its
 * own STA thread and waits for it. The tests change the served Data between runs to steer what
 * each download brings.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.DownLoad;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class DownloadTests : TestEnv
    {
        private static DialogResult Download(bool closeMessage = false)
        {
            DialogResult result = DialogResult.None;
            // with the cross-thread check on (as under a debugger on Windows), which the dialog
            // must neither need off nor turn off
            bool check = Control.CheckForIllegalCrossThreadCalls;
            // With the check on, any control touched from a worker thread without Invoke throws,
            // so such access fails the test. The previous value is restored only after both
            // asserts pass.
            Control.CheckForIllegalCrossThreadCalls = true;
            Thread thread = new Thread(() =>
            {
                using (FrmDownBigData form = new FrmDownBigData())
                    result = form.ShowDialog();
            });
            // WinForms dialogs need a single-threaded apartment thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Tests that expect a message box pass true, so the test thread calls CloseMessageBox
            // while the dialog is still running.
            if (closeMessage)
                CloseMessageBox();
            // The 30-second join bounds each download, so a dialog that stays open fails the test
            // instead of hanging it.
            Assert.True(thread.Join(30000), "the download dialog stays open");
            Assert.True(Control.CheckForIllegalCrossThreadCalls, "the dialog turned the cross-thread check off");
            Control.CheckForIllegalCrossThreadCalls = check;
            return result;
        }

        private static string Item(string itemNo)
        {
            return Query(Db, "SELECT item_name FROM bi_t_item_info WHERE item_no = @p0", itemNo).Rows[0][0].ToString();
        }

        [Fact]
        public void DownloadBringsAllThenOnlyChangesThenAllWhenDownValid()
        {
            Login();
            Assert.Equal(DialogResult.Yes, Download());
            Assert.Equal(5, Query(Db, "SELECT * FROM bi_t_item_info").Rows.Count);
            Assert.Equal(new[] { "01", "02" }, Query(Db, "SELECT item_clsno FROM bi_t_item_cls").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
            Assert.True(File.Exists(Path.Combine(Dir, "PosData", "Images", "6901.png")));
            // Setting 1005 must be set after the first download. The second run marks 6903 as
            // changed one second after it, so only that row falls inside the incremental window.
            int lastTime = BizSysParam.GetValue("1005").ToIntEx();
            Assert.NotEqual(0, lastTime);
            Assert.Equal("1", BizCommon.GetZipType());

            // second run: only 6903 changed since; the service now packs nothing
            Query(Db, "UPDATE bi_t_item_info SET item_name = @p0", "LOCAL");
            JObject data = Data;
            JToken row = data["tables"][0]["rows"].First(r => (string)r["item_no"] == "6903");
            row["changed"] = lastTime + 1;
            row["item_name"] = "新可乐";
            data["zipType"] = "0";
            Data = data;
            Assert.Equal(DialogResult.Yes, Download());
            Assert.Equal("新可乐", Item("6903"));
            Assert.Equal("LOCAL", Item("6902"));
            Assert.Equal("0", BizCommon.GetZipType());

            // down_valid "1" brings everything only for the main edition, and is then reset
            BizSystem.SaveValue(new Sys_systemParam { sys_id = "down_valid", sys_value = "1" });
            SysPara.Trade = PosTrade.Clothing;
            Assert.Equal(DialogResult.Yes, Download());
            Assert.Equal("LOCAL", Item("6902"));
            Assert.Equal("1", BizSystem.GetValue("down_valid"));
            SysPara.Trade = PosTrade.Normal;
            // 6902 was never changed in the data, so its served name coming back proves that this
            // run brought every row.
            Assert.Equal(DialogResult.Yes, Download());
            Assert.Equal("绿茶", Item("6902"));
            Assert.Equal("0", BizSystem.GetValue("down_valid"));
        }

        [Fact]
        public void FailureShowsItsMessageAndAnswersNoOnlyOnAFirstDownload()
        {
            Login();
            // The login is already held when the service stops, so the download itself is what
            // fails.
            StopService();
            BizSystem.SaveValue(new Sys_systemParam { sys_id = "down_valid", sys_value = "1" });
            // No is expected because no download time is stored yet. Once setting 1005 is given a
            // value below, the same failure answers Yes.
            Assert.Equal(DialogResult.No, Download(true));
            Assert.Contains("提示：服务调用失败", LogText(Dir));
            // the full download that failed is asked for again next time
            Assert.Equal("1", BizSystem.GetValue("down_valid"));
            BizSysParam.SaveValue(new Sys_systemParam { sys_id = "1005", sys_value = "1764547200" });
            Assert.Equal(DialogResult.Yes, Download(true));
        }
    }
}
