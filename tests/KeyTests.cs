/*
 * Checks that the login form's keypad types into the focused store ID box, both by key press and
 * through InputHelper, and that Enter moves focus from field to field.
 */
using System;
using System.Windows.Forms;
using MILELOR.Cloud.DownLoad;
using MILELOR.Cloud.POS.ControlEx;
using Xunit;

namespace Tests
{
    public class KeyTests : TestEnv
    {
        [Fact]
        public void KeypadTypesIntoTheFocusedBoxAndEnterMovesOn()
        {
            FrmLogin form = Show(() => new FrmLogin());
            Ui(form, form.Activate);
            TextBox storeId = Get<TextBox>(form, "txtstoreId");
            // the keys go to the active window, which may still be another test's login window
            WaitFor(() => Form.ActiveForm == form && form.ContainsFocus && storeId.Focused, "focus in the store ID box");

            // The second argument picks the route, as the wait messages name them: true sends a
            // key press, false goes through InputHelper. "del" acts as backspace.
            form.SendKey("7", true);
            WaitFor(() => storeId.Text == "7", "7 by key press");
            form.SendKey("A", true);
            WaitFor(() => storeId.Text == "7A", "A with shift");
            form.SendKey("del", true);
            WaitFor(() => storeId.Text == "7", "backspace by key press");
            form.SendKey("8", false);
            WaitFor(() => storeId.Text == "78", "8 by InputHelper");
            form.SendKey("del", false);
            WaitFor(() => storeId.Text == "7", "backspace by InputHelper");
            // a click on the keypad's 1, through the handler that RegButton attached
            Bntex one = Get<Bntex>(form, "bntex8");
            // Invokes the button's OnClick through the Call helper on the form's thread, so the
            // attached handler runs as it would on a click.
            Ui(form, () => Call(one, "OnClick", EventArgs.Empty));
            WaitFor(() => storeId.Text == "71", "1 by the keypad");

            // SendKeys goes to the active window, which the earlier wait made this form.
            SendKeys.SendWait("{ENTER}");
            WaitFor(() => Get<TextBox>(form, "txtUser").Focused, "Enter moves to the operator");
            SendKeys.SendWait("{ENTER}");
            WaitFor(() => Get<TextBox>(form, "txtpwd").Focused, "Enter moves to the password");
            Ui(form, form.Close);
        }
    }
}
