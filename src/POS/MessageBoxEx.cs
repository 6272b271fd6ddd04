using System.Windows.Forms;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS
{
    /// <summary>
    /// 提示框; 每条提示也写入日志
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string msg, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Log.DownLoadLog("提示：" + msg);
            return MessageBox.Show(msg, "提示", buttons, icon);
        }

        /// <summary>
        /// 带错误代码的提示
        /// </summary>
        /// <param name="code">错误代码, 为空时不显示</param>
        /// <param name="showCancel">是否显示取消按钮</param>
        public static DialogResult Show(IWin32Window owner, string msg, string code, bool showCancel)
        {
            string text = string.IsNullOrEmpty(code) ? msg : msg + "\r\n错误代码:" + code;
            Log.DownLoadLog("提示：" + text);
            return MessageBox.Show(owner, text, "提示", showCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
