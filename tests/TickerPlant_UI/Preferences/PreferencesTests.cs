/*
 * These tests drive the preferences dialog against real files under the terminal's startup path.
 * Each test makes a uniquely named user folder with the portfolio folders and the fonts the dialog
 * needs, then opens the dialog through Open. It sets controls and calls private handlers through
 * FormFields, then asserts on the message box texts MessageBoxCatcher records and on the files on
 * disk. Each test's finally block deletes every entry beginning with its user folder's name,
 * whether the test passed or failed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using Xunit;

namespace Tests.SolveLia
{
    // Tools/Preferences: settings changed in the dialog are saved to the user's Preferences.dat on OK and shown
    // again by the next dialog.
    public class PreferencesTests
    {
        /// <summary>
        /// Builds a log-on response that carries only the user id, as ASCII bytes, which the
        /// dialog's constructor takes. Show creates the form and raises its Load event before any
        /// control is read.
        /// </summary>
        private static CFrmPreferences Open(string f_strUserId)
        {
            tagInfoFeedUserLogOnResponse stLogOn = new tagInfoFeedUserLogOnResponse();
            stLogOn.UserId = Encoding.ASCII.GetBytes(f_strUserId);
            CFrmPreferences objPreferences = new CFrmPreferences(stLogOn);
            objPreferences.Show();
            return objPreferences;
        }

        [Fact]
        public void ChangedSettingsAreSavedAndReadBackAndABadIntervalSavesNothing()
        {
            // The id is "pref" plus the first 8 hex digits of a new GUID, for example
            // "pref3f9a1c2b", so parallel or repeated runs never share a folder.
            string strUserId = "pref" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strUserPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUserId;
            // The portfolio folders the main program makes for the user at login; the dialog lists them.
            Directory.CreateDirectory(strUserPath + "\\Portfolio\\Market Watch");
            Directory.CreateDirectory(strUserPath + "\\Portfolio\\Ticker");
            // a column profile the user saved (Tools > ColumnProfile), offered in the dialog's column profile list
            File.WriteAllText(strUserPath + "\\COLUMNPROFILE\\CP1.pf", "");
            string strFile = strUserPath + "\\Preferences.dat";
            // The visual-settings fonts the main program sets at login when the user has no saved ones.
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            try
            {
                using (CFrmPreferences objPreferences = Open(strUserId))
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    CheckBox objShowTicker = FormFields.Get<CheckBox>(objPreferences, "m_ChkShowTicker");
                    ComboBox objNetChgColor = FormFields.Get<ComboBox>(objPreferences, "m_ComboNetchgPerchgColor");
                    // With no saved preference for the net change colour, the dialog starts on
                    // "Prev.Close".
                    Assert.Equal("Prev.Close", objNetChgColor.Text);
                    Assert.Contains("CP1", FormFields.Get<ComboBox>(objPreferences, "m_ComboColumnProfile").Items.Cast<object>());

                    objShowTicker.Checked = !objShowTicker.Checked;
                    objNetChgColor.Text = "Tick";
                    FormFields.Get<ComboBox>(objPreferences, "m_ComboSearchMktWatch").Text = "Symbol";

                    // A rotation interval out of 1..999 is refused before anything is written.
                    TextBox objInterval = FormFields.Get<TextBox>(objPreferences, "m_TxtBoxRotationInterval");
                    objInterval.Text = "0";
                    // ReadAllText throws if the file is missing, so this also requires
                    // Preferences.dat to exist once the dialog is open. The snapshot lets the test
                    // prove that the refused OK left the file unchanged.
                    string strBefore = File.ReadAllText(strFile);
                    FormFields.Call(objPreferences, "m_BtnOK_Click", null, EventArgs.Empty);
                    // The range message must be the only box shown, so a refused OK raises no
                    // second prompt.
                    Assert.Equal(new[] { "Worksheet Rotation Interval should be in the range of 1 to 999 seconds." }, objBoxes.Texts);
                    Assert.Equal(strBefore, File.ReadAllText(strFile));

                    objInterval.Text = "45";
                    // Negating the current state recovers the state before the toggle above. The
                    // saved ShowTicker must be "1" if the box started unchecked and "0" if it
                    // started checked.
                    bool bTickerBefore = !objShowTicker.Checked;
                    FormFields.Call(objPreferences, "m_BtnOK_Click", null, EventArgs.Empty);

                    XmlDocument objDocument = new XmlDocument();
                    objDocument.LoadXml(File.ReadAllText(strFile));
                    XmlNode objGeneral = objDocument.SelectSingleNode("//General/Setting");
                    Assert.Equal(bTickerBefore ? "0" : "1", objGeneral.Attributes["ShowTicker"].Value);
                    // The colour is saved as the TICK enum value cast to short and written as
                    // decimal text, not as the word "Tick".
                    Assert.Equal(((short)TorveZo.clsEnums.NET_PERCENTAGE_CHANGE_COLOR.TICK).ToString(), objGeneral.Attributes["NetchgPerchgColorOn"].Value);
                    Assert.Equal("Symbol", objGeneral.Attributes["SearchInMktWatch"].Value);
                    // The rotation interval is stored under WorkSpace/Setting rather than
                    // General/Setting.
                    Assert.Equal("45", objDocument.SelectSingleNode("//WorkSpace/Setting").Attributes["RotatationInterval"].Value);

                    // The next dialog shows what was saved.
                    using (CFrmPreferences objAgain = Open(strUserId))
                    {
                        // A second dialog for the same user must load the values that the first
                        // dialog's OK wrote.
                        Assert.Equal(!bTickerBefore, FormFields.Get<CheckBox>(objAgain, "m_ChkShowTicker").Checked);
                        Assert.Equal("Tick", FormFields.Get<ComboBox>(objAgain, "m_ComboNetchgPerchgColor").Text);
                        Assert.Equal("Symbol", FormFields.Get<ComboBox>(objAgain, "m_ComboSearchMktWatch").Text);
                    }
                }
            }
            finally
            {
                // Matches the user id as a prefix in the parent folder. Folders are removed
                // recursively, and any file whose name starts with the id is deleted too.
                foreach (string strPath in Directory.GetFileSystemEntries(Path.GetDirectoryName(strUserPath), Path.GetFileName(strUserPath) + "*"))
                {
                    if (Directory.Exists(strPath)) Directory.Delete(strPath, true); else File.Delete(strPath);
                }
            }
        }

        [Fact]
        public void ChartDefaultsResetThenARefusedTimeKeepsTheSavedChartDefaults()
        {
            string strUserId = "pref" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strUserPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + strUserId;
            Directory.CreateDirectory(strUserPath + "\\Portfolio\\Market Watch");
            Directory.CreateDirectory(strUserPath + "\\Portfolio\\Ticker");
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            // the chart defaults the user saved from a chart
            File.WriteAllText(strUserPath + "\\ChartDefaultSettings.dat", "saved");
            try
            {
                using (CFrmPreferences objPreferences = Open(strUserId))
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    // Presses the chart-defaults reset before OK, so the refused OK that follows
                    // is what must leave the saved chart defaults in place.
                    FormFields.Call(objPreferences, "m_BtnChartDefaultSettings_Click", null, EventArgs.Empty);
                    // "09.15" uses a dot where hh:mm needs a colon, so OK refuses it with the time
                    // format message.
                    FormFields.Get<TextBox>(objPreferences, "m_TxtBoxChartStartTime").Text = "09.15";
                    FormFields.Call(objPreferences, "m_BtnOK_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Time should be in hh:mm format." }, objBoxes.Texts);
                    // Only existence is checked: the refused OK must not have acted on the reset
                    // and removed the saved file.
                    Assert.True(File.Exists(strUserPath + "\\ChartDefaultSettings.dat"));
                }
            }
            finally
            {
                foreach (string strPath in Directory.GetFileSystemEntries(Path.GetDirectoryName(strUserPath), Path.GetFileName(strUserPath) + "*"))
                {
                    if (Directory.Exists(strPath)) Directory.Delete(strPath, true); else File.Delete(strPath);
                }
            }
        }
    }
}
