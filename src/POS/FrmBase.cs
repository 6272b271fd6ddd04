using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS
{
    /// <summary>
    /// 窗体基类: 统一底色, Esc 调用 KeyEsc
    /// </summary>
    public class FrmBase : Form
    {
        public FrmBase()
        {
            BackColor = Color.FromArgb(25, 171, 224);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                KeyEsc();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 按 Esc, 默认关闭窗体
        /// </summary>
        protected virtual void KeyEsc()
        {
            Close();
        }
    }
}
