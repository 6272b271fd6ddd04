// Stand-in for the InputSimulator package (namespaces WindowsInput and WindowsInput.Native), which the
// NuGet registry here does not serve. Only the members this program calls; the keys go through
// SendKeys to the focused control of the active window (under X11 that needs a window manager).
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsInput.Native;

namespace WindowsInput.Native
{
    public enum VirtualKeyCode
    {
        BACK = 0x08,
        SHIFT = 0x10,
        SPACE = 0x20,
        // VK_0 + n is the digit n, VK_A + n the n-th letter
        VK_0 = 0x30,
        VK_A = 0x41,
    }
}

namespace WindowsInput
{
    public class InputSimulator
    {
        private readonly KeyboardSimulator keyboard = new KeyboardSimulator();

        public KeyboardSimulator Keyboard
        {
            get { return keyboard; }
        }
    }

    public class KeyboardSimulator
    {
        public KeyboardSimulator TextEntry(string text)
        {
            return Send(Regex.Replace(text, @"[+^%~(){}\[\]]", "{$0}"));
        }

        public KeyboardSimulator KeyPress(VirtualKeyCode key)
        {
            return Send(Token(key));
        }

        public KeyboardSimulator ModifiedKeyStroke(VirtualKeyCode modifier, VirtualKeyCode key)
        {
            return Send((modifier == VirtualKeyCode.SHIFT ? "+" : string.Empty) + Token(key));
        }

        private static string Token(VirtualKeyCode key)
        {
            if (key == VirtualKeyCode.BACK)
                return "{BACKSPACE}";
            // digits, letters and space are their own characters
            return char.ToLowerInvariant((char)key).ToString();
        }

        private KeyboardSimulator Send(string keys)
        {
            SendKeys.SendWait(keys);
            return this;
        }
    }
}
