using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // File/Login: the dialog checks what the user types and hands it to the main program through m_eventLoginProcess.
    public class LoginTests
    {
        private static void Type(CFrmLogin f_objLogin, string f_strUser, string f_strPassword, string f_strNew, string f_strConfirm)
        {
            FormFields.Get<TextBox>(f_objLogin, "m_TxtBoxUserId").Text = f_strUser;
            FormFields.Get<TextBox>(f_objLogin, "m_TxtBoxPassword").Text = f_strPassword;
            FormFields.Get<TextBox>(f_objLogin, "m_TxtBoxNewPwd").Text = f_strNew;
            FormFields.Get<TextBox>(f_objLogin, "m_TxtBoxConfrmPwd").Text = f_strConfirm;
        }

        [Fact]
        public void LoginHandsTheTypedUserAndPasswordsToTheMainProgramAndRefusesBadInput()
        {
            // No saved login: the dialog waits for the user (the main program shows it modally then).
            Assert.False(File.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LoginInfo.dat"));
            List<string> arrLogins = new List<string>();
            using (CFrmLogin objLogin = new CFrmLogin())
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            {
                objLogin.m_eventLoginProcess += (sender, e) =>
                {
                    CFrmLogin objSender = (CFrmLogin)sender;
                    arrLogins.Add(Encoding.ASCII.GetString(objSender.UserID) + "/" + Encoding.ASCII.GetString(objSender.Password) + "/" + Encoding.ASCII.GetString(objSender.NewPassword));
                };
                objLogin.Show();

                // A plain login, then a login that changes the password (trimmed as typed with spaces).
                Type(objLogin, "trader01", "secret99", "", "");
                objLogin.LoginButtonClick();
                Assert.False(objLogin.Visible);
                Type(objLogin, " trader02 ", "secret77", "newpass5", "newpass5");
                objLogin.LoginButtonClick();
                Assert.Equal(new[] { "trader01/secret99/", "trader02/secret77/newpass5" }, arrLogins);

                // What the dialog refuses: a short password, a user id that is not alphanumeric, a new password
                // that its confirmation does not repeat. Each is told to the user and nothing goes to the main program.
                Type(objLogin, "trader01", "abc12", "", "");
                objLogin.LoginButtonClick();
                Type(objLogin, "trader-1", "secret99", "", "");
                objLogin.LoginButtonClick();
                Type(objLogin, "trader01", "secret99", "newpass5", "newpass6");
                objLogin.LoginButtonClick();
                Assert.Equal(new[] { "Password Should Be Greater Than 6 Characters.", "Only AlphaNumeric Characters are Allowed",
                                     "New Password And Confirm Password Should Be Same." }, objBoxes.Texts);
                Assert.Equal(2, arrLogins.Count);
            }
        }

        // After an update the main program restarts with the login kept in TempLoginInfo.dat: the dialog takes it and
        // still offers its time zones.
        [Fact]
        public void LoginKeptOverARestartStillOffersTheTimeZones()
        {
            tagTerminalLoginInfo stLogin = new tagTerminalLoginInfo();
            stLogin.UserId = new byte[101];
            Encoding.ASCII.GetBytes("trader01").CopyTo(stLogin.UserId, 0);
            stLogin.Password = new byte[101];
            Encoding.ASCII.GetBytes("secret99").CopyTo(stLogin.Password, 0);
            stLogin.NewPassword = new byte[101];
            stLogin.ConfrmPassword = new byte[101];
            byte[] arrBytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(stLogin)];
            System.Runtime.InteropServices.GCHandle objPin = System.Runtime.InteropServices.GCHandle.Alloc(arrBytes, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.Runtime.InteropServices.Marshal.StructureToPtr(stLogin, objPin.AddrOfPinnedObject(), false);
            objPin.Free();
            File.WriteAllBytes(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempLoginInfo.dat", arrBytes);
            using (CFrmLogin objLogin = new CFrmLogin())
            {
                objLogin.Show();
                Assert.Equal("trader01", FormFields.Get<TextBox>(objLogin, "m_TxtBoxUserId").Text);
                Assert.Contains("(GMT +05:30) Chennai, Kolkata, Mumbai, New Delhi", FormFields.Get<ComboBox>(objLogin, "m_ComboboxTimeZone").Items.Cast<string>());
            }
        }
    }
}
