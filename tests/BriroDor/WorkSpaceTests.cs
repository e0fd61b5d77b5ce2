using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_Common;
using TickerPlant_UI;
using Xunit;

namespace Tests.BriroDor
{
    // The user's folder, "<startup>\<user>" as the program spells it (under Mono one name beside the start folder, README
    // "Notes, Paths"): what the main program writes there through its menus after a log-on (FeedTests.Terminal: the feed's
    // stand-in, File > Login as demo) is read back from there. Menus are clicked as a user clicks them.
    public class WorkSpaceTests
    {
        private static void PumpUntil(Func<bool> f_objCondition, int f_nTimeoutMs)
        {
            Stopwatch objWatch = Stopwatch.StartNew();
            while (!f_objCondition())
            {
                Assert.True(objWatch.ElapsedMilliseconds < f_nTimeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Logs on and waits until the post-login work has enabled the data menus; the terminal's own answers (the
        // workspace manager shown at the log-on closed) stop there, so that the test answers the dialogs it opens.
        internal static FeedTests.Terminal LogOn(string f_strUserId = "demo", string f_strPassword = "demo123")
        {
            FeedTests.Terminal objTerminal = new FeedTests.Terminal();
            try
            {
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    objTerminal.LogOn(f_strUserId, f_strPassword);
                    PumpUntil(() => FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarket").Enabled, 150000);
                    PumpUntil(() => !Application.OpenForms.OfType<CFrmWorkSpaceManager>().Any(), 10000);
                }
                FormFields.Get<System.Windows.Forms.Timer>(objTerminal, "m_objAnswerTimer").Stop();
                return objTerminal;
            }
            catch
            {
                objTerminal.Dispose();
                throw;
            }
        }

        // Clicks the menu item; a modal dialog that it opens is answered by f_objAnswer, from a timer.
        internal static void Click(Form f_objApp, string f_strMenuItem, Action<Form> f_objAnswer = null)
        {
            using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                objTimer.Tick += (s, e) =>
                {
                    Form objDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name != "MessageBoxForm");
                    if (objDialog != null && f_objAnswer != null)
                    {
                        objTimer.Stop();
                        f_objAnswer(objDialog);
                    }
                };
                objTimer.Start();
                FormFields.Get<ToolStripMenuItem>(f_objApp, f_strMenuItem).PerformClick();
            }
            Application.DoEvents();
        }

        // What the user folder's entries spelled "<startup>\<user>\<f_strName>..." are, beside the start folder.
        internal static void DeleteUserEntries(string f_strName, string f_strUser = "demo")
        {
            DirectoryInfo objParent = new DirectoryInfo(Path.GetDirectoryName(Application.StartupPath));
            foreach (FileSystemInfo objEntry in objParent.GetFileSystemInfos(Path.GetFileName(Application.StartupPath) + "\\" + f_strUser + "\\" + f_strName + "*").OrderByDescending(f => f.Name.Length))
            {
                objEntry.Delete();
            }
        }

        // File > New WorkSpace, Markets > Market Watch, File > Save WorkSpace; a new workspace then closes the watch, and the
        // saved one, ticked in File > WorkSpace Manager and applied, opens it again from the saved sheet.
        [Fact]
        public void SavedWorkSpaceOpensAgainFromTheWorkSpaceManager()
        {
            DeleteUserEntries("WorkSpace");
            try
            {
                using (FeedTests.Terminal objTerminal = LogOn())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                {
                    Form objApp = objTerminal.App;
                    Click(objApp, "m_MenuItemNewWorkSpace");
                    Click(objApp, "m_MenuItemMarketwatch");
                    Assert.Single(objApp.MdiChildren.OfType<CfrmMarketWatch>());
                    string strWorkSpace = FormFields.Get<ToolStripItem>(objApp, "m_MenuItemTextBoxWrkSpaceName").Text;
                    Click(objApp, "m_MenuItemSaveWorkSpace");
                    Assert.Contains("WorkSpace {" + strWorkSpace + "} Saved Successfully !", objBoxes.Texts);

                    Click(objApp, "m_MenuItemNewWorkSpace");
                    Assert.Empty(objApp.MdiChildren.OfType<CfrmMarketWatch>());

                    string[] arrListed = null;
                    Click(objApp, "m_MenuItemWrkSpaceMngr", objManager =>
                    {
                        TreeNode objNode = FormFields.Get<TreeView>(objManager, "m_TreeViewUserWorkSpaceList").Nodes.Cast<TreeNode>().Single(n => n.Text == strWorkSpace);
                        arrListed = objNode.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                        objNode.Checked = true;
                        FormFields.Get<Button>(objManager, "m_BtnApply").PerformClick();
                        objManager.Close();
                    });
                    Assert.Equal(new[] { "WorkSheet1" }, arrListed);
                    Assert.Single(objApp.MdiChildren.OfType<CfrmMarketWatch>());
                }
            }
            finally
            {
                DeleteUserEntries("WorkSpace");
            }
        }

        // A workspace in the user's folder is listed with its sheet in the User WSP tab of the WorkSpace Manager that the
        // log-on shows (the main window starts with no workspace chosen), and ticked and applied it opens its sheet.
        [Fact]
        public void WorkSpaceManagerShownAtTheLogOnListsTheSavedWorkSpace()
        {
            DeleteUserEntries("WorkSpace");
            string strFolder = Application.StartupPath + "\\demo\\WorkSpace";
            Directory.CreateDirectory(strFolder);
            Directory.CreateDirectory(strFolder + "\\Saved");
            File.WriteAllText(strFolder + "\\Saved\\WorkSheet1.wsp", "<WorkSheet1><ActiveWorkSheet>WorkSheet1</ActiveWorkSheet><CfrmMarketWatch Bounds=\"5,0,896,460\" WindowState=\"0\" /></WorkSheet1>");
            try
            {
                using (FeedTests.Terminal objTerminal = new FeedTests.Terminal())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 20 })
                {
                    int nTab = -1;
                    string[] arrListed = null;
                    objTimer.Tick += (s, e) =>
                    {
                        // the terminal's own answers stop at the terms: the manager is the test's
                        if (objTerminal.TermsAccepted)
                            FormFields.Get<System.Windows.Forms.Timer>(objTerminal, "m_objAnswerTimer").Stop();
                        CFrmWorkSpaceManager objManager = Application.OpenForms.OfType<CFrmWorkSpaceManager>().FirstOrDefault(f => f.Visible);
                        if (objManager == null || arrListed != null)
                            return;
                        nTab = FormFields.Get<TabControl>(objManager, "m_TabControlWorkSpace").SelectedIndex;
                        TreeNode objNode = FormFields.Get<TreeView>(objManager, "m_TreeViewUserWorkSpaceList").Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "Saved");
                        arrListed = objNode == null ? new string[0] : objNode.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                        if (objNode != null)
                        {
                            objNode.Checked = true;
                            FormFields.Get<Button>(objManager, "m_BtnApply").PerformClick();
                        }
                        objManager.Close();
                    };
                    objTimer.Start();
                    objTerminal.LogOn("demo", "demo123");
                    PumpUntil(() => arrListed != null && !Application.OpenForms.OfType<CFrmWorkSpaceManager>().Any(), 150000);
                    Assert.Equal(1, nTab);
                    Assert.Equal(new[] { "WorkSheet1" }, arrListed);
                    Assert.Single(objTerminal.App.MdiChildren.OfType<CfrmMarketWatch>());
                }
            }
            finally
            {
                DeleteUserEntries("WorkSpace");
            }
        }

        // A workspace whose sheet file is empty (its save cut short), ticked in File > WorkSpace Manager and applied: the
        // sheet cannot be read, and the loading screen that the apply shows is closed all the same.
        [Fact]
        public void WorkSpaceWhoseSheetCannotBeReadClosesItsLoadingScreen()
        {
            DeleteUserEntries("WorkSpace");
            string strFolder = Application.StartupPath + "\\demo\\WorkSpace";
            try
            {
                using (FeedTests.Terminal objTerminal = LogOn())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                {
                    Directory.CreateDirectory(strFolder);
                    Directory.CreateDirectory(strFolder + "\\Broken");
                    File.WriteAllText(strFolder + "\\Broken\\WorkSheet1.wsp", "");
                    Click(objTerminal.App, "m_MenuItemWrkSpaceMngr", objManager =>
                    {
                        FormFields.Get<TreeView>(objManager, "m_TreeViewUserWorkSpaceList").Nodes.Cast<TreeNode>().Single(n => n.Text == "Broken").Checked = true;
                        FormFields.Get<Button>(objManager, "m_BtnApply").PerformClick();
                        objManager.Close();
                    });
                    Assert.DoesNotContain(Application.OpenForms.OfType<CFrmWorkSpaceLoadingScreen>(), f => f.Visible);
                }
            }
            finally
            {
                DeleteUserEntries("WorkSpace");
            }
        }

        // File > LogOff (Yes, the workspace saved) of a user whose privileges name Dow Jones news instrument types, with a
        // market watch open: the watch's closing asks the feed to stop the news, a record a type (ProcessDJNewsDelCntrlBCast,
        // DJNewsProfileReq's 51 slots), and the terminal stays open, logged out. Under Mono an exception on the UI thread
        // ends the program (Application.Exit; the main window's closing then ends every BriroDor process): it is caught here.
        [Fact]
        public void LogOffOfAUserWithNewsTypesLeavesTheTerminalOpenAndLoggedOut()
        {
            List<Exception> lstThrown = new List<Exception>();
            ThreadExceptionEventHandler objCatch = (s, e) => lstThrown.Add(e.Exception);
            Application.ThreadException += objCatch;
            try
            {
                using (FeedTests.Terminal objTerminal = LogOn("full", "full123"))
                using (new MessageBoxCatcher(DialogResult.Yes))
                {
                    Click(objTerminal.App, "m_MenuItemMarketwatch");
                    Click(objTerminal.App, "m_MenuItemLogOff");
                    Assert.Empty(lstThrown);
                    Assert.Equal(0, objTerminal.LoginStatus);
                    Assert.Contains("Logged off Successfully.", objTerminal.StatusList());
                    Assert.Empty(objTerminal.App.MdiChildren);
                }
            }
            finally
            {
                Application.ThreadException -= objCatch;
                DeleteUserEntries("", "full");
            }
        }

        // Tools > Preferences: the preferred exchange picked and saved (OK) is what the user's Preferences.dat gives back,
        // to the program (CUIFunctions.GetPreferredExchange) and to the dialog opened again.
        [Fact]
        public void PreferenceSavedInTheDialogIsReadBack()
        {
            string strBefore = null, strShownAgain = null;
            using (FeedTests.Terminal objTerminal = LogOn())
            using (new MessageBoxCatcher())
            {
                Click(objTerminal.App, "m_MenuItemPreferences", objDialog =>
                {
                    ComboBox objCombo = FormFields.Get<ComboBox>(objDialog, "m_ComboPreferredExchange");
                    strBefore = objCombo.Text;
                    objCombo.SelectedItem = strBefore == "MCX" ? "BSE" : "MCX";
                    FormFields.Get<Button>(objDialog, "m_BtnOK").PerformClick();
                });
                string strSaved = strBefore == "MCX" ? "BSE" : "MCX";
                Assert.Equal(strSaved, CUIFunctions.GetPreferredExchange("demo"));

                // opened again it shows the saved choice; the user sets the earlier one back
                Click(objTerminal.App, "m_MenuItemPreferences", objDialog =>
                {
                    ComboBox objCombo = FormFields.Get<ComboBox>(objDialog, "m_ComboPreferredExchange");
                    strShownAgain = objCombo.Text;
                    objCombo.SelectedIndex = objCombo.FindStringExact(strBefore);
                    FormFields.Get<Button>(objDialog, "m_BtnOK").PerformClick();
                });
                Assert.Equal(strSaved, strShownAgain);
            }
        }

        // Tools > Preferences opens on its General page: the time format picked there and saved (OK) is shown again when
        // the dialog is opened again.
        [Fact]
        public void GeneralPageSettingSavedInTheDialogIsShownAgain()
        {
            string strBefore = null, strShownAgain = null;
            bool bShown = false;
            using (FeedTests.Terminal objTerminal = LogOn())
            using (new MessageBoxCatcher())
            {
                string strSaved = null;
                Click(objTerminal.App, "m_MenuItemPreferences", objDialog =>
                {
                    ComboBox objCombo = FormFields.Get<ComboBox>(objDialog, "m_ComboTimeFormat");
                    bShown = objCombo.FindForm() == objDialog && objCombo.Visible;
                    strBefore = objCombo.Text;
                    strSaved = strBefore == "Time in 12 - Hour Format" ? "Time in 24 - Hour Format" : "Time in 12 - Hour Format";
                    objCombo.SelectedItem = strSaved;
                    FormFields.Get<Button>(objDialog, "m_BtnOK").PerformClick();
                });
                Click(objTerminal.App, "m_MenuItemPreferences", objDialog =>
                {
                    ComboBox objCombo = FormFields.Get<ComboBox>(objDialog, "m_ComboTimeFormat");
                    strShownAgain = objCombo.Text;
                    objCombo.SelectedIndex = objCombo.FindStringExact(strBefore);
                    FormFields.Get<Button>(objDialog, "m_BtnOK").PerformClick();
                });
                Assert.True(bShown);
                Assert.Equal(strSaved, strShownAgain);
            }
        }
    }
}
