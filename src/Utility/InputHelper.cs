/*
 * Turns one typed character into virtual key presses and sends them through InputSimulator to the
 * focused control. KeyDown handles the backspace name itself. For anything else it asks
 * ToVirtualKeyCode for the keys, passing the current Caps Lock state, and sends one key as a plain
 * press or two as a SHIFT-modified stroke.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WindowsInput;
using WindowsInput.Native;

namespace MILELOR.Utility
{
    /// <summary>
    /// 模拟键盘输入到当前焦点控件
    /// </summary>
    public static class InputHelper
    {
        private static readonly InputSimulator sim = new InputSimulator();

        /// <summary>
        /// 大写锁定是否打开
        /// </summary>
        public static bool IsCapsLook()
        {
            // Any exception while reading the lock state counts as Caps Lock off.
            try
            {
                return Control.IsKeyLocked(Keys.CapsLock);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 按一个键; "BACK" 为退格
        /// </summary>
        public static void KeyDown(string key)
        {
            if (key == "BACK")
            {
                sim.Keyboard.KeyPress(VirtualKeyCode.BACK);
                return;
            }
            List<VirtualKeyCode> keys = key.ToVirtualKeyCode(IsCapsLook());
            // An empty list, from multi-character or unsupported input, sends nothing.
            if (keys.Count == 1)
                sim.Keyboard.KeyPress(keys[0]);
            else if (keys.Count == 2)
                sim.Keyboard.ModifiedKeyStroke(keys[0], keys[1]);
        }

        /// <summary>
        /// 单个字符对应的键; 需要 SHIFT 时 SHIFT 在前
        /// </summary>
        public static List<VirtualKeyCode> ToVirtualKeyCode(this string text, bool capsLock)
        {
            List<VirtualKeyCode> keys = new List<VirtualKeyCode>();
            if (text == null || text.Length != 1)
                return keys;
            char c = text[0];
            // The position in this string is the digit key that gives the symbol with SHIFT. For
            // example, '!' is at 1, so the result is SHIFT then VK_0 + 1.
            int shifted = ")!@#$%^&*(".IndexOf(c);
            if (c >= '0' && c <= '9')
            {
                keys.Add(VirtualKeyCode.VK_0 + (c - '0'));
            }
            else if (shifted >= 0)
            {
                keys.Add(VirtualKeyCode.SHIFT);
                keys.Add(VirtualKeyCode.VK_0 + shifted);
            }
            else if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
            {
                //大写锁定打开时小写字母也要 SHIFT
                if (char.IsUpper(c) != capsLock)
                    keys.Add(VirtualKeyCode.SHIFT);
                // With Caps Lock off, 'b' gives false != false, so there is no SHIFT and the key
                // is VK_A + 1. 'B' gives true != false, so SHIFT comes first.
                keys.Add(VirtualKeyCode.VK_A + (char.ToUpper(c) - 'A'));
            }
            else if (c == ' ')
            {
                keys.Add(VirtualKeyCode.SPACE);
            }
            return keys;
        }
    }
}
