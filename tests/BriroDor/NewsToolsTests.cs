using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Tests.SolveLia;
using TickerPlant_Common;
using Xunit;

namespace Tests.BriroDor
{
    // News > Ticker Research and the News Filter Manager as a user uses them, opened from its menu item in the main window logged on
    // with FULL's privileges (ReportWindowFaultTests.LogOn), with the data sets run.sh serves (BriroDor/ReportData).
    public class NewsToolsTests
    {
        // News > Ticker Research > Research opens the ticker news window in the terminal's layout, which asks for the
        // ticker news list (news source 2) and lists its stories.
        [Fact]
        public void ResearchListsTheTickerNewsStories()
        {
            using (new MessageBoxCatcher())
            using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
            {
                Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemTickerWireNews");
                DataGridView[] arrGrids = { FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews"), FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews") };
                ReportWindowFaultTests.PumpUntil(() => arrGrids.Sum(g => g.Rows.Count) == 2);
                Assert.StartsWith("News Source : TickerNews.", objWindow.Text);
                Assert.Equal(new object[] { "Reliance Industries Q3 refining margins seen higher: brokers", "Gold futures firm on MCX as rupee weakens" },
                             arrGrids.SelectMany(g => g.Rows.Cast<DataGridViewRow>()).Select(r => r.Cells["sHeadline"].Value).ToArray());
            }
        }

        // News Filter Manager > Create, the name RBIF, OK, after Tools > Preferences > OK saved the news font (FontName=""
        // as the dialog writes it): the filter is saved into the user's NewsFilter.dat under the ALL source's section.
        [Fact]
        public void NewsFilterIsSavedAfterThePreferencesSavedTheNewsFont()
        {
            try
            {
                using (new MessageBoxCatcher())
                using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
                {
                    string strUserFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + FormFields.Get<string>(objTerminal.App, "m_strUserId");
                    File.WriteAllText(strUserFolder + @"\Preferences.dat", "<Preferences><News><FontSettings FontName=\"\" FontSize=\"9\" Bold=\"False\" " +
                        "HeadlineEvenRow=\"-16777216\" HeadlineOddRow=\"-16777216\" BackgroundEvenRow=\"-1\" BackgroundOddRow=\"-657931\" FlashNewsForeColor=\"-65536\" " +
                        "FlashNewsBackColor=\"-5185306\" SpecialNewsForeColor=\"-16776961\" SpecialNewsBackColor=\"-1331\" /></News></Preferences>");
                    File.Delete(strUserFolder + @"\NewsFilter.dat");
                    // the editor is modal: a timer types the name and presses OK in its loop
                    Timer objTimer = new Timer { Interval = 50 };
                    objTimer.Tick += (s, e) =>
                    {
                        Form objEditor = Application.OpenForms.Cast().FirstOrDefault(f => f.GetType().Name == "CFrmNewsFiltersTab" && f.Visible);
                        if (objEditor != null)
                        {
                            objTimer.Stop();
                            FormFields.Get<TextBox>(objEditor, "m_TxtBoxFilterName").Text = "RBIF";
                            FormFields.Get<Button>(objEditor, "m_BtnOk").PerformClick();
                        }
                    };
                    objTimer.Start();
                    FormFields.Call(objTerminal.App, "m_objFrmFilterManager_m_eventFilterProcess", "ALL", null, (short)0, (short)0);
                    objTimer.Dispose();
                    XmlDocument objFilters = new XmlDocument();
                    objFilters.LoadXml(File.ReadAllText(strUserFolder + @"\NewsFilter.dat"));
                    Assert.NotNull(objFilters.DocumentElement.SelectSingleNode("AllNews/RBIF"));
                }
            }
            finally
            {
                // the classes run after this one find the user's files as the log-on left them
                WorkSpaceTests.DeleteUserEntries("Preferences.dat");
                WorkSpaceTests.DeleteUserEntries("NewsFilter.dat");
            }
        }

        // News > Ticker Research > Profile-based News, a saved market watch portfolio holding RELIANCE chosen and applied: a
        // ticker news story of RELIANCE (FT code 2885) that the feed sends shows in its list.
        [Fact]
        public void ProfileBasedNewsShowsTheFeedsStoryOfTheProfilesScrip()
        {
            string strFolder = Application.StartupPath + "\\demo\\Portfolio\\Market Watch";
            Directory.CreateDirectory(strFolder);
            File.WriteAllText(strFolder + "\\RELPF.pf", "<RELPF><DATA>4|1|1|2885|EQ|N</DATA></RELPF>");
            try
            {
                using (new MessageBoxCatcher())
                using (PlugInMailTests.Terminal objTerminal = ReportWindowFaultTests.LogOn())
                {
                    Form objWindow = ReportWindowFaultTests.Open(objTerminal, "m_MenuItemTickerWireProfiledNews");
                    FormFields.Get<ComboBox>(objWindow, "m_ComboProfile").SelectedItem = "RELPF";
                    FormFields.Get<Button>(objWindow, "m_BtnApplyProfile").PerformClick();
                    File.AppendAllText(Path.Combine(objTerminal.Folder, "touchlines.txt"),
                        "NORVINORNEWS|SerialNo=712|ActiveFlag=Y|UpdateFlag=N|NewsTime=1481794800|FTCode=2885|Caption=Reliance board meets on Friday\n");
                    DataGridView[] arrGrids = { FormFields.Get<DataGridView>(objWindow, "m_DataGridViewNews"), FormFields.Get<DataGridView>(objWindow, "m_DataGridViewStaticNews") };
                    ReportWindowFaultTests.PumpUntil(() => arrGrids.Sum(g => g.Rows.Count) > 0);
                    Assert.Equal(new object[] { "Reliance board meets on Friday" }, arrGrids.SelectMany(g => g.Rows.Cast<DataGridViewRow>()).Select(r => r.Cells["sHeadline"].Value).ToArray());
                }
            }
            finally
            {
                File.Delete(strFolder + "\\RELPF.pf");
            }
        }
    }
}
