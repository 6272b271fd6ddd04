/*
 * Tests for the FrmLogin window. They cover what loading restores from saved parameters, the
 * messages the Login button shows for missing or bad input and for refusals from the service, and
 * the message when the service is down. Fill and LoginShows work on the form's thread and then
 * wait for the message label to change.
 */
using System.Windows.Forms;
using MILELOR.Cloud.DownLoad;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub.Common;
using Xunit;

namespace Tests
{
    public class LoginTests : TestEnv
    {
        private static void Fill(FrmLogin form, string storeId, string user, string pwd)
        {
            Ui(form, () =>
            {
                Get<TextBox>(form, "txtstoreId").Text = storeId;
                Get<TextBox>(form, "txtUser").Text = user;
                Get<TextBox>(form, "txtpwd").Text = pwd;
            });
        }

        private static void LoginShows(FrmLogin form, string message)
        {
            Label labmsg = Get<Label>(form, "labmsg");
            // Clearing the label first means the wait passes only on text written by this click,
            // not on text left by the previous attempt.
            Ui(form, () => labmsg.Text = "");
            // The click handler is called with a null sender and null args. The wait for the
            // hidden picture box makes sure the attempt has finished before the next Fill.
            Ui(form, () => Call(form, "btnLogin_Click", null, null));
            WaitFor(() => labmsg.Text == message, message + ", got " + labmsg.Text);
            WaitFor(() => !Get<PictureBox>(form, "picWait").Visible, "wait image hidden");
        }

        [Fact]
        public void LoadUpgradesTestsTheLinkAndPutsBackTheLastStoreAndOperator()
        {
            FrmLogin form = Show(() => new FrmLogin());
            // Opening the form is enough to set the service address and the network flag, before
            // any login.
            Assert.Equal(Url, SysPara.svrAddr);
            Assert.True(SysPara.Net);
            Assert.Equal("", Get<TextBox>(form, "txtstoreId").Text);
            Ui(form, form.Close);

            BizSysParam.SaveValue(new Sys_systemParam { sys_id = SysParams.StoreId.ToString(), sys_value = "1001", is_disp = "1" });
            BizSysParam.SaveValue(new Sys_systemParam { sys_id = SysParams.LastOperId.ToString(), sys_value = "1002", is_disp = "1" });
            form = Show(() => new FrmLogin());
            Assert.Equal("1001", Get<TextBox>(form, "txtstoreId").Text);
            Assert.Equal("1002", Get<TextBox>(form, "txtUser").Text);
            // With both the store and the operator restored, focus starts in the password box.
            Assert.Same(Get<TextBox>(form, "txtpwd"), form.ActiveControl);
            Ui(form, form.Close);
        }

        [Fact]
        public void LoginRefusesEmptyFieldsABadStoreIdAndWhatTheServiceRefuses()
        {
            FrmLogin form = Show(() => new FrmLogin());
            LoginShows(form, "0:请输入企业Id");
            Fill(form, "1001", "", "");
            LoginShows(form, "1:请输入用户名称");
            // "12a" is not numeric, so it is refused without a service code. The later cases reach
            // the service: the password refusal shows the plain message, while 1004 and 1003 get
            // the code appended.
            Fill(form, "12a", "1001", "1234");
            LoginShows(form, "企业ID不正确");
            Fill(form, "1001", "1001", "0000");
            LoginShows(form, "密码错误");
            Fill(form, "1001", "9", "1234");
            LoginShows(form, "操作员不存在,错误代码:1004");
            Fill(form, "1002", "1001", "1234");
            LoginShows(form, "企业ID不存在,错误代码:1003");
            Ui(form, form.Close);
        }

        [Fact]
        public void LoginWithoutTheServiceSaysThereIsNoLink()
        {
            StopService();
            FrmLogin form = Show(() => new FrmLogin());
            // Because the service stops before Show, the form already records no link when it
            // loads.
            Assert.False(SysPara.Net);
            Fill(form, "1001", "1001", "1234");
            LoginShows(form, "网络无法连接");
            Ui(form, form.Close);
        }
    }
}
