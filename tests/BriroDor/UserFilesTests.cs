using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_UI;
using Xunit;

namespace Tests.BriroDor
{
    // The user's files, written by the program as "<startup>\<user>\<folder>\<name>" (under Mono one name beside the
    // start folder, README "Notes, Paths"), listed by the screens that offer them (WorkSpaceTests' log-on and clicks).
    public class UserFilesTests
    {
        // A market watch portfolio saved (the folder made and the file written as the watch's Save Portfolio does):
        // Markets > My Portfolio > Market Watch is enabled when the Markets menu opens, and Tools > IntraDay History
        // offers it.
        [Fact]
        public void SavedPortfolioIsOfferedByMyPortfolioAndIntraDayHistory()
        {
            WorkSpaceTests.DeleteUserEntries("Portfolio");
            string strFolder = Application.StartupPath + "\\demo\\Portfolio\\Market Watch";
            Directory.CreateDirectory(strFolder);
            File.WriteAllText(strFolder + "\\MYPF.pf", "<MYPF><DATA>4|1|1|2885|EQ|N</DATA></MYPF>");
            try
            {
                using (FeedTests.Terminal objTerminal = WorkSpaceTests.LogOn())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarket").ShowDropDown();
                    Assert.True(FormFields.Get<ToolStripMenuItem>(objTerminal.App, "m_MenuItemMarketWatchProfile").Enabled);
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemIntraDayHistoryToolStrip");
                    CFrmIntradayHistory objHistory = objTerminal.App.MdiChildren.OfType<CFrmIntradayHistory>().Single();
                    Assert.Contains("MYPF", FormFields.Get<ComboBox>(objHistory, "m_TPComboBoxSelectProfile").Items.Cast<object>());
                }
            }
            finally
            {
                WorkSpaceTests.DeleteUserEntries("Portfolio");
            }
        }

        // Tools > IntraDay History, the saved portfolio chosen: its NSE equity key (4|1|1|2885|EQ|N, matched by 046's
        // GetIntradayHistoryProfileData against CCommonConstants' NSE segment and instrument) lists RELIANCE in the grid.
        [Fact]
        public void IntraDayHistoryListsTheChosenPortfoliosScrip()
        {
            WorkSpaceTests.DeleteUserEntries("Portfolio");
            string strFolder = Application.StartupPath + "\\demo\\Portfolio\\Market Watch";
            Directory.CreateDirectory(strFolder);
            File.WriteAllText(strFolder + "\\MYPF.pf", "<MYPF><DATA>4|1|1|2885|EQ|N</DATA></MYPF>");
            try
            {
                using (ShippedMastersTests.Masters objMasters = new ShippedMastersTests.Masters())
                using (FeedTests.Terminal objTerminal = WorkSpaceTests.LogOn())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
                {
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemIntraDayHistoryToolStrip");
                    CFrmIntradayHistory objHistory = objTerminal.App.MdiChildren.OfType<CFrmIntradayHistory>().Single();
                    FormFields.Get<ComboBox>(objHistory, "m_TPComboBoxSelectProfile").SelectedItem = "MYPF";
                    DataGridViewRow objRow = FormFields.Get<DataGridView>(objHistory, "m_dgvGridView").Rows.Cast<DataGridViewRow>().Single();
                    Assert.Equal("NSE RELIANCE EQUITY EQ", string.Join(" ", new[] { 1, 2, 3, 4 }.Select(i => objRow.Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DisplayIndex == i).Value)));
                }
            }
            finally
            {
                WorkSpaceTests.DeleteUserEntries("Portfolio");
            }
        }

        // With Workspace1 saved, File > New WorkSpace names the new one Workspace2; Enter in File > Save As (WorkSpace)'s
        // name box (which Mono's menu hands to the box as a dialog key) saves the workspace under the typed name.
        [Fact]
        public void NewWorkSpaceTakesTheNextNameAndSaveAsAndRenameWorkOnEnter()
        {
            WorkSpaceTests.DeleteUserEntries("WorkSpace");
            Directory.CreateDirectory(Application.StartupPath + "\\demo\\WorkSpace");
            Directory.CreateDirectory(Application.StartupPath + "\\demo\\WorkSpace\\Workspace1");
            File.WriteAllText(Application.StartupPath + "\\demo\\WorkSpace\\Workspace1\\WorkSheet1.wsp", "<WorkSheet1><ActiveWorkSheet>WorkSheet1</ActiveWorkSheet></WorkSheet1>");
            try
            {
                using (FeedTests.Terminal objTerminal = WorkSpaceTests.LogOn())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                {
                    WorkSpaceTests.Click(objTerminal.App, "m_MenuItemNewWorkSpace");
                    Assert.Equal("Workspace2", FormFields.Get<ToolStripItem>(objTerminal.App, "m_MenuItemTextBoxWrkSpaceName").Text);
                    ToolStripItem objName = FormFields.Get<ToolStripItem>(objTerminal.App, "m_ToolStripMenuItemTxtBoxSaveAsWorkSpace");
                    objName.Text = "Alpha";
                    FormFields.Call(objName, "ProcessDialogKey", Keys.Enter);
                    Assert.True(Directory.Exists(Application.StartupPath + "\\demo\\WorkSpace\\Alpha"));
                    // File > Rename WorkSpace: Beta + Enter renames it, its sheet with it
                    ToolStripItem objRename = FormFields.Get<ToolStripItem>(objTerminal.App, "m_MenuItemTextBoxWrkSpaceName");
                    objRename.Text = "Beta";
                    FormFields.Call(objRename, "ProcessDialogKey", Keys.Enter);
                    Assert.True(File.Exists(Application.StartupPath + "\\demo\\WorkSpace\\Beta\\WorkSheet1.wsp"));
                }
            }
            finally
            {
                WorkSpaceTests.DeleteUserEntries("WorkSpace");
            }
        }

        // File > Save As (WorkSheet), a name with a space + Enter: the sheet is saved (its file a worksheet that reads back)
        // and gets its tab.
        [Fact]
        public void SaveAsWorkSheetSavesANameWithASpace()
        {
            WorkSpaceTests.DeleteUserEntries("WorkSpace");
            try
            {
                using (FeedTests.Terminal objTerminal = WorkSpaceTests.LogOn())
                using (MessageBoxCatcher objBoxes = new MessageBoxCatcher(DialogResult.No))
                {
                    ToolStripItem objWorkSpace = FormFields.Get<ToolStripItem>(objTerminal.App, "m_ToolStripMenuItemTxtBoxSaveAsWorkSpace");
                    objWorkSpace.Text = "Alpha";
                    FormFields.Call(objWorkSpace, "ProcessDialogKey", Keys.Enter);
                    ToolStripItem objSheet = FormFields.Get<ToolStripItem>(objTerminal.App, "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet");
                    objSheet.Text = "My Sheet";
                    FormFields.Call(objSheet, "ProcessDialogKey", Keys.Enter);
                    Assert.Contains("WorkSheet {My Sheet} Saved Successfully !", objBoxes.Texts);
                    new System.Xml.XmlDocument().LoadXml(File.ReadAllText(Application.StartupPath + "\\demo\\WorkSpace\\Alpha\\My Sheet.wsp"));
                    Assert.Contains("My Sheet", FormFields.Get<TabControl>(objTerminal.App, "m_TabControlWorkSheet").TabPages.Cast<TabPage>().Select(p => p.Text));
                }
            }
            finally
            {
                WorkSpaceTests.DeleteUserEntries("WorkSpace");
            }
        }
    }
}
