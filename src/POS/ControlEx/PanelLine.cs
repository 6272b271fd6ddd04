using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 画边线的面板: BorderType 指定画哪一边, Fill 为四周圆角边框;
    /// 面板内控件有焦点时底色为 GotColor, 否则为 LostColor
    /// </summary>
    public class PanelLine : Panel
    {
        public PanelLine(IContainer container)
        {
            container.Add(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor { get; set; }
        public DockStyle BorderType { get; set; }
        public int CornerRadius { get; set; }
        public Color GotColor { get; set; }
        public Color LostColor { get; set; }
        public short Grp { get; set; }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int right = Width - 1, bottom = Height - 1;
            using (Brush brush = new SolidBrush(ContainsFocus ? GotColor : LostColor))
            using (Pen pen = new Pen(BorderColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
                switch (BorderType)
                {
                    case DockStyle.Left: e.Graphics.DrawLine(pen, 0, 0, 0, bottom); break;
                    case DockStyle.Top: e.Graphics.DrawLine(pen, 0, 0, right, 0); break;
                    case DockStyle.Right: e.Graphics.DrawLine(pen, right, 0, right, bottom); break;
                    case DockStyle.Bottom: e.Graphics.DrawLine(pen, 0, bottom, right, bottom); break;
                    case DockStyle.Fill:
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        using (GraphicsPath path = DrawHelper.RoundRect(new Rectangle(0, 0, right, bottom), CornerRadius))
                            e.Graphics.DrawPath(pen, path);
                        break;
                }
            }
        }
    }
}
