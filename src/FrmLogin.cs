/*
 * Runs the login form of a download helper. On load it runs an upgrade step, reads the service
 * address, tests the network once, and refills the last saved enterprise ID and operator number.
 * The on-screen keypad sends synthetic keystrokes to whichever box has focus: through
 * InputSimulator on Windows 10 or later, otherwise through InputHelper. A login first checks the
 * fields on the UI thread, then runs on a separate foreground STA thread. That thread saves the
 * IDs, shows the data-download dialog modally and, on Yes, starts the executable for the trade and
 * ends the process. Status text and the spinner are updated through ShowMsg, so either thread can
 * use them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub.Common;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Utility;
using WindowsInput;
using WindowsInput.Native;
using System.Threading.Tasks;
using MILELOR.Cloud.POS.Transfer.Api;
using MILELOR.Cloud.POS.Transfer.Api.Request;
using System.Diagnostics;

namespace MILELOR.Cloud.DownLoad
{
    public partial class FrmLogin : Form
    {
        #region 私有变量
        /// <summary>
        /// Set in FrmLogin_Load; Login builds its own BizSysOper instance rather than using this
        /// one.
        /// </summary>
        private BizSysOper bizSysOper = null;
        /// <summary>
        /// Keystroke synthesizer used only on the Windows 10 branch of SendKey.
        /// </summary>
        InputSimulator sim = new InputSimulator();
        /// <summary>
        /// Fixed once in the constructor and read by RegButton and by both keypad handlers.
        /// </summary>
        bool isWin10 = false;
        #endregion

        #region 登录页面初始化
        public FrmLogin()
        {
            // Must run first, because everything below, including txtstoreId.Select, uses controls
            // that InitializeComponent creates.
            InitializeComponent();

            //禁止跨线程提醒
            Control.CheckForIllegalCrossThreadCalls = false;

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//不是用系统缓冲技术  
            SetStyle(ControlStyles.DoubleBuffer, true);//双缓冲 
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//双缓冲  
            SetStyle(ControlStyles.ResizeRedraw, true);//对窗体大小进行调整时，将对整个窗体进行重绘，而不仅仅是调整大小或位置的部分，这是会发生闪烁的重要原因，当然，也很耗费资源。 
            SetStyle(ControlStyles.Selectable, true);//the control can receive focus  
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);//if the control must be treated as a transparent control  
            SetStyle(ControlStyles.UserPaint, true);//当 AllPaintingInWmPaint与UserPaint同时为true时，控件将自动地实现绘图工作。 此时，您无需处理Paint 事件即可直接绘制。  

            // Decides which keypad click handler RegButton attaches, and how SendKey
            // delivers keys.
            isWin10 = UtilityWindows.IsWindows10();
            // Logging the result helps explain which keypad path a machine took.
            Log.DownLoadLog(string.Format("本系统是否是win10或以上：{0}", isWin10));
            txtstoreId.Select();
        }

        /// <summary>
        /// Shuts down in escalating steps and ends with killing the current process. The kill also
        /// ends the foreground login thread, which would otherwise keep the process alive. Login
        /// calls this directly from that thread after starting the trade executable, so nothing
        /// after this call runs.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.ExitThread();
            System.Windows.Forms.Application.Exit();
            Program.Application_ApplicationExit(null, null);
            Process.GetCurrentProcess().Kill();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // The result of Upgrade is ignored. A failed upgrade only shows a message, and loading
            // continues.
            Upgrade();
            //读取var.config文件的appSetting节点
            GetAppSetting();
            //加载是否连上外网
            SysPara.Net = PosProxy.TestNet();
            // SysPara.Net is captured only here. btnLogin_Click checks this stored value, so a
            // connection that appears after the form loads is not seen until the form loads again.
            bizSysOper = new BizSysOper();
            txtstoreId.Focus();
            labmsg.SetText("");
            InitializeData();
        }

        //窗体初始化
        private void InitializeData()
        {
            // The saved values read here are the ones Login writes after a successful login.
            txtstoreId.SetText(BizSysParam.GetValue(SysParams.StoreId.ToStringEx()));
            txtUser.SetText(BizSysParam.GetValue(SysParams.LastOperId.ToStringEx()));
            txtstoreId.Focus();
            txtstoreId.SelectAll();
            //登陆框的默认加载主要是用于显示之前已经登陆过系统，并且退出系统的情况
            if (!String.IsNullOrWhiteSpace(txtstoreId.Text))
            {
                // Focus moves forward past each field that already has a value. With both IDs
                // saved, focus ends on the password box; with only the enterprise ID saved, it
                // ends on the operator box.
                txtUser.Focus();
                txtUser.SelectAll();
            }
            if (!String.IsNullOrWhiteSpace(txtUser.Text))
            {
                txtpwd.Focus();
                txtpwd.SelectAll();
            }

            // Called once per load. Calling it again would attach every keypad handler a second
            // time, so each press would send two keys.
            RegButton();
        }

        private void RegButton()
        {

            // Only Bntex children of the keypad panel are wired. Their Tag is a digit "0" to "9"
            // or "del", and that Tag is what gets sent.
            foreach (Bntex item in pnlNumb.Controls.OfType<Bntex>())
            {
                if (isWin10)
                {
                    item.Click += KeypadWin10_Click;
                }
                else
                {
                    item.Click += Keypad_Click;
                }
               
            }
        }

        private void KeypadWin10_Click(object sender, EventArgs e)
        {
            var sendtext = ((Bntex)sender).Tag.ToStringEx();
            // On Windows 10 the key is sent synchronously on the UI thread.
            SendKey(sendtext, isWin10);
        }

        private void Keypad_Click(object sender, EventArgs e)
        {
            var sendtext = ((Bntex)sender).Tag.ToStringEx();
            // On older systems the key is sent from a thread-pool task, so the click handler
            // returns before the key is delivered.
            Task.Factory.StartNew(() =>
            {
                SendKey(sendtext, isWin10);
            });
        }

        public void SendKey(string sText, bool isWin10 = false)
        {
            try
            {
                // The text is normalised through ToStringEx before any comparison, so a null Tag
                // still reaches the checks below.
                sText = sText.ToStringEx(true);

                if (isWin10)
                {
                    // "del" is the keypad's backspace Tag. Every other value is treated as text to
                    // type.
                    if (sText != "del")
                    {
                        if (sText == "_" || sText == "——" ||
                            sText == "`" || sText == "~" ||
                            sText == "{" || sText == "}" ||
                            sText == "[" || sText == "]" ||
                            sText == "?" || sText == "," ||
                            sText == "|" || sText == "<" ||
                            sText == ">" ||
                            sText == ";" || sText == ":" ||
                            sText == "`" || sText == "'")
                        {
                            // These punctuation strings are typed as text instead of being mapped
                            // to virtual keys.
                            sim.Keyboard.TextEntry(sText);
                        }
                        else
                        {
                            // Strings longer than one character, other than "del" and the listed
                            // punctuation, fall through and send nothing.
                            if (sText.Length == 1)
                            {
                                bool capsLock = InputHelper.IsCapsLook();
                                // The current Caps Lock state is passed in so the mapping can
                                // choose the key codes for the character.
                                List<VirtualKeyCode> arrkeys = sText.ToVirtualKeyCode(capsLock);
                                if (arrkeys?.Count > 0)
                                {
                                    // One code is a plain key press. Two codes are sent as a
                                    // modifier plus a key through ModifiedKeyStroke. Any other
                                    // count sends nothing.
                                    if (arrkeys.Count == 1)
                                    {
                                        sim.Keyboard.KeyPress(arrkeys[0]);
                                    }
                                    else if (arrkeys.Count == 2)
                                    {
                                        sim.Keyboard.ModifiedKeyStroke(arrkeys[0], arrkeys[1]);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        sim.Keyboard.KeyPress(VirtualKeyCode.BACK);
                    }
                }
                else
                {
                    if (sText != "del")
                    {
                        try
                        {
                            // Failures from InputHelper here are discarded without logging.
                            // Failures anywhere else reach the outer catch and are logged.
                            InputHelper.KeyDown(sText);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        InputHelper.KeyDown("BACK");
                    }
                }

            }
            catch (Exception ex)
            {
                Log.DownLoadLog(ex.Message);
            }
        }

        //企业Id按下回车直接录入操作员编号
        private void txtstoreId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next field in the same order that validate checks: enterprise ID,
            // operator, password.
            if (e.KeyData == Keys.Enter)
            {
                this.txtUser.Focus();
                this.txtUser.SelectAll();
            }
        }

        //操作员编号按下回车直接录入密码
        private void txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                this.txtpwd.Focus();
                this.txtpwd.SelectAll();
            }
        }


        /// <summary>
        /// 从App.config文件中，获取appSetting节点的值
        /// </summary>
        private void GetAppSetting()
        {

            #region 新增 获取体验要存储服务地址
            // The second argument is the fallback service address used by LoadAppSettingDecrypt.
            SysPara.svrAddr = Helper.LoadAppSettingDecrypt("Service", "http://pos.service.example:8724/Service.svc");

            #endregion
        }
        #endregion

        #region 登陆实体
        /// <summary>
        /// 登陆
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, EventArgs e)
        {

            try
            {
                String result = string.Empty;
                this.labmsg.SetText(string.Empty);
                // The order here matters. The network flag is checked first, then the fields, and
                // only then is the spinner shown and the thread started, so a rejected attempt
                // never shows the spinner.
                if (SysPara.Net)
                {
                    result = validate();//验证登陆信息是否填写正确
                    if (!String.IsNullOrWhiteSpace(result))
                    {//登陆信息异常
                        this.labmsg.SetText(result);
                        return;
                    }
                    picWait.SetControlVisible(true);
                    // The thread is STA because Login shows FrmDownBigData modally from it. It is
                    // a foreground thread, so the process stays alive until it finishes or
                    // btnClose_Click kills it.
                    Thread thread = new Thread(Login);
                    thread.IsBackground = false;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                }
                else
                {
                    this.labmsg.SetText("网络无法连接");
                    return;
                }

            }
            catch (Exception ex)
            {
                Log.DownLoadLog(ex.Message);
                ShowMsg(ex.Message);
                return;
            }
        }

        private void Login()
        {
            try
            {
                string sResult = string.Empty;
                int? softId;
                ///企业Id用户登陆用户名密码
                string miStoreId = this.txtstoreId.Text.Trim();

                // The operator number and password are sent as typed; only the enterprise ID is
                // trimmed.
                UserInfo args = new UserInfo();
                args.sUserPwd = txtpwd.Text;
                args.sIsfast = "0";
                args.sUserId = this.txtUser.Text;
                try
                {
                    // validate has already rejected an empty enterprise ID. A non-numeric value
                    // lands in the catch, and ShowMsg then hides the spinner because picEn
                    // defaults to false.
                    softId = Convert.ToInt32(miStoreId);
                }
                catch
                {
                    ShowMsg("企业ID不正确");
                    return;
                }
                args.iSoftid = softId;//int型的softid转换暂存，保持和appconfig原始配置文件的兼容性
                BizSysOper busi = new BizSysOper();
                Log.DownLoadLog("开始登录...");
                // This is the only ShowMsg call that passes true, so the spinner stays visible
                // while busi.Login runs.
                ShowMsg("开始登录...", true);
                LoginUserResult loginResult = busi.Login(args);
                //验证成功后，保持登陆人信息
                if (loginResult.bResult)
                {
                    // These values are saved only after a successful login, so the next load
                    // refills the fields with credentials that have worked.
                    ParamHelper.SetParamAfterLogin(loginResult, args);
                    //record the use infomation  
                    BizSysParam.SaveValue(new Sys_systemParam() { is_disp = "1", sys_value = txtstoreId.Text, sys_id = SysParams.StoreId.ToStringEx() });
                    BizSysParam.SaveValue(new Sys_systemParam() { is_disp = "1", sys_value = txtUser.Text, sys_id = SysParams.LastOperId.ToStringEx() });

                    //把分店编号保存进去
                    BizSysParam.SaveValue(new Sys_systemParam() { is_disp = "1", softid = MILELOR.Cloud.POS.Model.SysPara.softid, sys_value = MILELOR.Cloud.POS.Model.SysPara.BranchNo, sys_id = SysParams.LastUseBranchNo.ToStringEx() });

                    FrmDownBigData download = new FrmDownBigData();
                    // This call blocks the login thread until the download dialog closes. Only
                    // DialogResult.Yes goes on to launch an executable. Any other result leaves
                    // this form open with "下载完成" shown.
                    var dialogRes = download.ShowDialog();
                    Log.DownLoadLog("下载完成");
                    ShowMsg("下载完成");

                    if (dialogRes == DialogResult.Yes)
                    {
                      
                        // Each trade value picks its own executable. Office and any trade not
                        // listed keep this default.
                        var exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.exe");
                        if (SysPara.Trade == PosTrade.Office)
                        {
                            exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.exe");
                        }
                        else if (SysPara.Trade == PosTrade.Lumber)
                        {
                            exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.Farm.exe");
                        }
                        else if (SysPara.Trade == PosTrade.Clothing)
                        {
                            exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.Clothing.exe");
                        }
                        else if (SysPara.Trade == PosTrade.Baby)
                        {
                            exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.DBaby.exe");
                        }
                        else if (SysPara.Trade == PosTrade.Food)
                        {
                            exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.Food.exe");
                        }
                        else if (SysPara.Trade == PosTrade.AutoCash)
                        {
                            exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.SelfCash.exe");
                        }
                        else if (SysPara.Trade == PosTrade.MotherBaby)
                        {
                            exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.MotherInfant.exe");
                        }
                        else if (SysPara.Trade == PosTrade.WeighPoint)
                        {
                            exePath = Path.Combine(CurProc.AppDir, "MILELOR.Cloud.POS.Weigh.exe");
                        }
                        // If the chosen executable is missing, nothing is started, but the process
                        // is still shut down below.
                        if (File.Exists(exePath))
                        {
                            System.Diagnostics.Process.Start(exePath);
                        }
                        btnClose_Click(null,null);
                    }
                }
                else
                {
                    picWait.SetControlVisible(false);
                    sResult = loginResult.sErrCode;
                    // Error code "1005" shows only the server message. Every other code has the
                    // code appended to the message.
                    if (sResult == "1005")
                    {
                        ShowMsg(loginResult.errMsg);
                    }
                    else
                    {
                        ShowMsg(loginResult.errMsg + ",错误代码:" + sResult);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMsg("登陆异常" + ex.Message);
                Log.DownLoadLog(ex.Message);
            }
            finally
            {
                Log.WriteDebug("登录完成.....");
            }

        }

        #region  升级辅助程序
        /// <summary>
        /// 升级辅助程序
        /// </summary>
        private bool Upgrade()
        {
            // Returns true only if UpdataDown completes without throwing. On an exception it logs
            // the error, shows a message and returns false.
            bool result = false;
            try
            {
                BizUpgrade bizUpgrade = new BizUpgrade();
                //升级辅助程序
                bizUpgrade.UpdataDown();
                result = true;
            }
            catch (Exception ex)
            {
                Log.DownLoadLog("本地库升级失败，请重试！"+ex.Message);
                ShowMsg("本地库升级失败，请重试！");
            }
            return result;
        }
        #endregion


        /// <summary>
        /// 验证登陆信息是否填写正确
        /// </summary>
        private String validate()
        {
            // Returns the message for the first empty field, in the order enterprise ID, operator,
            // password, and moves focus to that field. An empty string means all three are filled.
            // Each message starts with its index, for example "1:" for the operator.
            String result = String.Empty;
            if (String.IsNullOrWhiteSpace(txtstoreId.Text))
            {
                result = "0:请输入企业Id";
                txtstoreId.Focus();
                return result;
            }
            else if (String.IsNullOrWhiteSpace(txtUser.Text))
            {
                result = "1:请输入用户名称";
                txtUser.Focus();
                return result;
            }
            else if (String.IsNullOrWhiteSpace(txtpwd.Text))
            {
                result = "2:请输入密码";
                txtpwd.Focus();
                return result;
            }
            return result;
        }


        private void ShowMsg(string msg, bool picEn = false)
        {
            try
            {
                // Login calls this from its own thread. Invoke moves the update onto the UI thread
                // and waits for it there. The label text and the spinner visibility always change
                // together.
                if (labmsg.InvokeRequired)
                {
                    this.labmsg.Invoke(new ThreadStart(() =>
                    {
                        labmsg.Text = msg;
                        picWait.Visible = picEn;
                    }));
                }
                else
                {
                    labmsg.Text = msg;
                    picWait.Visible = picEn;
                }
            }
            catch (Exception ex)
            {
                Log.DownLoadLog(ex.Message);
            }

        }
        #endregion

        private void txtpwd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter in the password box goes through exactly the same checks as clicking the
                // login button.
                btnLogin_Click(null, null);
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        private void FrmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape takes the same full shutdown path as the close button. Enter starts a login
            // with the same network and field checks.
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(sender, null);
            }
            else if (e.KeyCode == Keys.Enter)
            {
                btnLogin_Click(sender, null);
            }
        }
    }
}
