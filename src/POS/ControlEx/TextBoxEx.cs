using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 输入框: 为空时显示 HintText (不改变 Text); EnterToTab 时回车跳到下一个控件
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string hintText = string.Empty;
        private int textHeight;

        public TextBoxEx(IContainer container)
        {
            container.Add(this);
        }

        public string HintText
        {
            get { return hintText; }
            set { hintText = value ?? string.Empty; Invalidate(); }
        }

        public bool EnterToTab { get; set; }

        /// <summary>
        /// 输入框高度, 0 为按字体自动
        /// </summary>
        public int TextHeight
        {
            get { return textHeight; }
            set
            {
                textHeight = value;
                if (value > 0)
                {
                    AutoSize = false;
                    Height = value;
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterToTab && e.KeyData == Keys.Enter && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && TextLength == 0 && hintText.Length > 0)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, hintText, Font, ClientRectangle, SystemColors.GrayText, BackColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                }
            }
        }
    }
}
