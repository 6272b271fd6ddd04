/*
 * Downloads bulk data and images from the server into the local store while a progress bar and a
 * message label show how far it has got, then closes with a dialog result. Load reads the paging
 * settings, runs a table comparison and reads the last login time on the UI thread. It then starts
 * a background task that may clear the local database, calls BizDownData for the data and image
 * downloads, and marshals the final outcome back to the UI thread. If the task body throws, a
 * continuation that runs only on faults logs the error, shows it and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Transfer;
using MILELOR.Cloud.POS.Transfer.Model;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Utility;
using System.Threading.Tasks;
using MILELOR.Cloud.POS.Model;
using Model = MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.DownLoad
{
    /// <summary>
    /// 用于下载大量数据
    /// </summary>
    public partial class FrmDownBigData : FrmBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmDownBigData()
        {
            InitializeComponent();

            // For the restaurant trade, the form and the message label get the same orange, so the
            // docked label blends into the form.
            if (Model.SysPara.Trade == PosTrade.Restaurant)
            {
                this.BackColor = lblmsg.BackColor = Color.FromArgb(247, 120, 30);
            }
        }

        /// <summary>
        /// One instance serves both Load and the background task, and its SendMsg event is hooked
        /// inside the task so download messages reach lblmsg.
        /// </summary>
        private BizDownData bizdowndata = new BizDownData();

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FrmDownBigData_Load(object sender, EventArgs e)
        {
            lblmsg.SetText("");
            // Page size and page limit are only passed through to GetBigData.
            int pageSize = Helper.LoadAppSetting("pageSize", "100").ToIntEx();
            int maxPage = Helper.LoadAppSetting("maxPage", "20").ToIntEx();
            // Mode "1" keeps existing local data, and any other value makes the task clear the
            // database before downloading.
            string mode = Helper.LoadAppSetting("mode", "1");

            bizdowndata.DwTabcompare(Model.SysPara.softid.ToStringEx(), Model.SysPara.BranchNo);

            this.Opacity = 0.9;
            // Read before the task starts; 0 means no value is stored, and that later picks the
            // dialog result when a download fails.
            int logintime = LoginTime();
            // Replaces the designer's maximum of 10 with a 0–100 scale: progress starts at 1 and
            // goes to 2 after the optional clear.
            prgDown.SetMaximum(100);
            prgDown.SetValue(1);
            try
            {
                // Only exceptions thrown while creating or starting the task reach the catch
                // below. Exceptions thrown inside the task body are handled by the continuation.
                Task task = new Task(() =>
                {
                    if (mode != "1")
                    {
                        BizSystem.ClearDb("");
                        lblmsg.SetText("清除数据");
                        prgDown.SetValue(2);
                    }

                    bizdowndata.SendMsg += new Action<string>(bizdowndata_SendMsg);
                    Log.DownLoadLog("准备下载数据......");
                    // RestaurantWin and WineShop both send 1, and every other trade sends its own
                    // enum number.
                    int downType = Model.SysPara.Trade == PosTrade.RestaurantWin || Model.SysPara.Trade == PosTrade.WineShop ? 1 : (int)Model.SysPara.Trade;
                    string downValid = BizSystem.GetValue(MILELOR.Cloud.POS.Model.Static.SysIds.down_valid);
                    // The stored flag counts only for the Normal trade, so a restaurant whose
                    // down_valid is "1" still sends "0".
                    if (Model.SysPara.Trade == PosTrade.Normal && downValid == "1")
                    {
                        downValid = "1";
                    }
                    else
                    {
                        downValid = "0";
                    }
                    // Read before the download so the type the server returns can be compared with
                    // it afterwards.
                    string zipType = BizCommon.GetZipType();

                    // Only this result decides the outcome, because the image download that
                    // follows runs whether it succeeded or not and its return value is ignored.
                    Result resultType = bizdowndata.GetBigData(prgDown, Model.SysPara.svrAddr, Model.SysPara.Key, Model.SysPara.softid.ToStringEx(), zipType, logintime, downType, downValid, pageSize, maxPage);
                    bizdowndata.GetImgData(prgDown, Model.SysPara.svrAddr, Model.SysPara.Key, Model.SysPara.softid.ToStringEx(), zipType);

                    if (downValid == "1" && resultType.bResult)
                    {
                        // Resets the one-time flag so the next run does not repeat the full
                        // download. A failed download keeps it, so the next run tries again.
                        BizSystem.SaveValue(new Model.Sys_systemParam()
                        {
                            softid = 0,
                            sys_value = "0",
                            sys_id = MILELOR.Cloud.POS.Model.Static.SysIds.down_valid
                        });
                    }
                    // The message, the dialog result and Close run on the UI thread. BeginInvoke
                    // queues them there even while the window is still being made (Mono raises
                    // Load then, and its Invoke would run them here).
                    EndInvoke(BeginInvoke(new Action(() =>
                    {
                        if (!resultType.bResult)
                        {
                            MessageBoxEx.Show(this, resultType.errMsg, resultType.sErrCode, false);
                            // A failed download closes with No only when no login time is stored,
                            // and otherwise closes with Yes, as a success does.
                            if (logintime == 0)
                            {
                                this.DialogResult = System.Windows.Forms.DialogResult.No;
                            }
                            else
                            {
                                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                            }
                            this.Close();
                        }
                        else
                        {
                            // The server's compression type is saved only when it differs from the
                            // local one.
                            if (zipType != resultType.zipType) BizCommon.SaveZipType(resultType.zipType);
                            this.DialogResult = DialogResult.Yes;
                            this.Close();
                        }
                    })));
                });
                // With OnlyOnFaulted, t.Exception is non-null here, and BeginInvoke is not
                // awaited, so the continuation does not block on the dialog.
                task.ContinueWith(t =>
                {
                    Log.DownLoadLog("下载数据出错，出错原因：" + t.Exception.GetBaseException());
                    BeginInvoke(new Action(() =>
                    {
                        MessageBoxEx.Show(this, "下载数据出错", "", false);
                        Close();
                    }));
                }, TaskContinuationOptions.OnlyOnFaulted);
                // Load returns right after scheduling, so the form is shown while the download
                // runs.
                task.Start();
            }
            catch (Exception ex)
            {
                // Writes a pos_log entry with operation type 37 besides the download log, which
                // the faulted-continuation path does not do.
                BizLog.AddLog(new Model.pos_log
                {
                    oper_type = 37.ToStringEx(),
                    oper_txt = ex.Message
                });
                Log.DownLoadLog("下载数据出错，出错原因：" + ex);
                MessageBoxEx.Show(this, "下载数据出错", "", false);
                Close();
            }
        }

        /// <summary>
        /// 返回上次登录时间
        /// </summary>
        /// <returns></returns>
        private int LoginTime()
        {
            // Stays 0 when parameter "1005" is empty or reading it throws.
            int loginTime = 0;
            try
            {
                string lTime = BizSysParam.GetValue("1005");
                if (string.IsNullOrEmpty(lTime))
                {
                    loginTime = 0;
                }
                else
                {
                    loginTime = lTime.ToIntEx();
                }
            }
            catch (Exception ex)
            {
                Log.DownLoadLog(ex.Message);
            }
            return loginTime;
        }

        /// <summary>
        /// Label-update failures are logged and swallowed, so a message that cannot be shown does
        /// not stop the download.
        /// </summary>
        private void bizdowndata_SendMsg(string sMsg)
        {
            try
            {
                lblmsg.SetText(sMsg);
            }
            catch (Exception ex)
            {

                Log.DownLoadLog(ex.Message);
            }

        }

        #region  Esc



        /// <summary>
        /// The empty override replaces the base Esc handling, so Esc does nothing while
        /// downloading.
        /// </summary>
        protected override void KeyEsc()
        {
        }

        #endregion

    }

}
