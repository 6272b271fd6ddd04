/*
 * Extension setters that change a WinForms control from any thread. Each one wraps its assignment
 * in a lambda and hands it to Run, which applies it synchronously on the control's UI thread
 * through Invoke when the caller is on another thread.
 */
using System;
using System.Windows.Forms;

namespace MILELOR.Utility
{
    /// <summary>
    /// 工作线程里设置控件
    /// </summary>
    public static class ControlHelper
    {
        public static void SetText(this Control ctl, string text)
        {
            Run(ctl, () => ctl.Text = text);
        }

        public static void SetControlVisible(this Control ctl, bool visible)
        {
            Run(ctl, () => ctl.Visible = visible);
        }

        public static void SetMaximum(this ProgressBar prg, int maximum)
        {
            Run(prg, () => prg.Maximum = maximum);
        }

        public static void SetValue(this ProgressBar prg, int value)
        {
            // The value is clamped into Minimum..Maximum, so 150 with a Maximum of 100 sets 100
            // instead of throwing.
            Run(prg, () => prg.Value = Math.Max(prg.Minimum, Math.Min(value, prg.Maximum)));
        }

        private static void Run(Control ctl, Action action)
        {
            if (ctl.InvokeRequired)
                ctl.Invoke(action);
            else
                action();
        }
    }
}
