using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.SolveLia;
using Xunit;
using global::TickerPlant_Common;
using global::TickerPlant_QueryModule;

namespace Tests.TickerPlant_QueryModule
{
    /// <summary>
    /// The strategy builder, opened as the tracker's Builder button opens it (user id, no strategy, tracker rights), builds
    /// a strategy of two conditions as the user does (study list, condition list, inputs, Save Condition, strategy name,
    /// Save Strategy) and writes it to the user's strategy file, one table a condition (C1, C2) with the study, the
    /// condition and the inputs typed; the file is read back, and a new builder lists it and reopens it. A strategy without a name is refused.
    /// </summary>
    public class StrategyBuilderTests
    {
        private const string USER = "QBTEST";

        private static void ShowTab(CFrmStrategyBuilder f_objBuilder, string f_strPage)
        {
            FormFields.Get<TabControl>(f_objBuilder, "m_TabControlStrategyModule").SelectedTab = FormFields.Get<TabPage>(f_objBuilder, f_strPage);
        }

        private static void AddCondition(CFrmStrategyBuilder f_objBuilder, string f_strStudy, string f_strConditions, string f_strCondition, params string[] f_arrInputs)
        {
            ShowTab(f_objBuilder, "m_TabPageConditionBuilder");
            FormFields.Get<ListBox>(f_objBuilder, "m_ListBoxStudyTypes").SelectedItem = f_strStudy;
            FormFields.Get<ComboBox>(f_objBuilder, f_strConditions).SelectedItem = f_strCondition;
            for (int i = 0; i < f_arrInputs.Length; i += 2)
            {
                FormFields.Get<Control>(f_objBuilder, f_arrInputs[i]).Text = f_arrInputs[i + 1];
            }
            WindowDriver.Click(f_objBuilder, "m_BtnSaveCondition");
        }

        [Fact]
        public void TwoConditions_AreListedAndSavedInTheStrategyFile()
        {
            string l_strFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + USER + @"\Strategy" + @"\RSI and MA.dat";
            File.Delete(l_strFile);
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.Yes))
            {
                CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, false, false);
                l_objBuilder.Show();
                AddCondition(l_objBuilder, "Relative Strength Index [RSI]", "m_ComboBoxRSIConditions", "RSI Above Value",
                    "m_TextBoxRSIPeriod", "14", "m_TextBoxRSIValue", "70");
                AddCondition(l_objBuilder, "Moving Average", "m_ComboBoxMovAvgConditions", "X CrossOver Y by Z%",
                    "m_ComboBoxMovAvgX", "Simple", "m_ComboBoxMovAvgY", "Exponential", "m_TextBoxMovAvgPeriodX", "9", "m_TextBoxMovAvgPeriodY", "21");
                ListBox l_objConditions = FormFields.Get<ListBox>(l_objBuilder, "m_ListBoxConditons");
                Assert.Equal(2, l_objConditions.Items.Count);
                Assert.StartsWith("RSI Above Value (RSI, ", l_objConditions.Items[0].ToString());
                Assert.StartsWith("X CrossOver Y by Z% (SMA, EMA, ", l_objConditions.Items[1].ToString());

                ShowTab(l_objBuilder, "m_TabPageStrategyBuilder");
                WindowDriver.Click(l_objBuilder, "m_ButtonAddStrategy");
                Assert.Contains("Strategy cannot be Blank.", l_objBoxes.Texts);
                Assert.False(File.Exists(l_strFile));

                FormFields.Get<TextBox>(l_objBuilder, "m_TextBoxStrategy").Text = "RSI and MA";
                WindowDriver.Click(l_objBuilder, "m_ButtonAddStrategy");
                l_objBuilder.Close();

                // reopened as the user does: a new builder lists the saved strategy; picking it lists its conditions
                CFrmStrategyBuilder l_objReopened = new CFrmStrategyBuilder(USER, "", true, false, false);
                l_objReopened.Show();
                ShowTab(l_objReopened, "m_TabPageStrategyBuilder");
                ListBox l_objStrategies = FormFields.Get<ListBox>(l_objReopened, "m_ListBoxStrategyList");
                Assert.Contains("RSI and MA", l_objStrategies.Items.Cast<object>().Select(o => o.ToString()));
                l_objStrategies.SelectedItem = "RSI and MA";
                Assert.Equal("RSI and MA", FormFields.Get<TextBox>(l_objReopened, "m_TextBoxStrategy").Text);
                ListBox l_objReopenedConditions = FormFields.Get<ListBox>(l_objReopened, "m_ListBoxConditons");
                Assert.Equal(2, l_objReopenedConditions.Items.Count);
                Assert.StartsWith("RSI Above Value (RSI, ", l_objReopenedConditions.Items[0].ToString());
                l_objReopened.Close();

                DataSet l_objStrategy = new DataSet();
                using (FileStream l_objStream = File.OpenRead(l_strFile))
                {
                    // through a stream: ReadXml(path) takes the path as a URI, where the backslashes would be separators
                    l_objStrategy.ReadXml(l_objStream);
                }
                DataRow l_objRSI = l_objStrategy.Tables["C1"].Rows[0];
                Assert.Equal("9", l_objRSI["STUDYTYPEX"]);
                Assert.Equal(((int)CQueryModuleConstants.CONDITIONTYPE.RSIXABOVEBYZPERINZEROLINE).ToString(), l_objRSI["CONDITIONTYPE"]);
                Assert.Equal("14", l_objRSI["RSIPERIOD"]);
                Assert.Equal("70", l_objRSI["OVERBOUGHTSOLD"]);
                DataRow l_objMA = l_objStrategy.Tables["C2"].Rows[0];
                Assert.Equal("1", l_objMA["STUDYTYPEX"]);
                Assert.Equal("3", l_objMA["STUDYTYPEY"]);
                Assert.Equal(((int)CQueryModuleConstants.CONDITIONTYPE.XCROSSOVERYBYZPER).ToString(), l_objMA["CONDITIONTYPE"]);
                Assert.Equal("9", l_objMA["PERIODX"]);
                Assert.Equal("21", l_objMA["PERIODY"]);
            }
        }

        // Opened with report rights, as Tools > Strategy > Builder opens it: the Report Builder's condition grid is bound to
        // the report conditions' table and shows its columns, Condition and Condition Description first.
        [Fact]
        public void ReportBuilderShowsItsConditionColumns()
        {
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher())
            using (CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, true, false))
            {
                l_objBuilder.Show();
                ShowTab(l_objBuilder, "m_TabPageReportBuilder");
                Application.DoEvents();
                DataGridView l_objGrid = FormFields.Get<DataGridView>(l_objBuilder, "m_DataGridViewReportConditions");
                Assert.Equal(new[] { "Condition", "Condition Description" }, l_objGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).Take(2).ToArray());
            }
        }

        // The user picks Donchian, then ATR, in the study list: only the ATR editor is shown, Donchian's is hidden.
        [Fact]
        public void StudyList_ShowsOnlyThePickedStudysPanel()
        {
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher())
            using (CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, false, false))
            {
                l_objBuilder.Show();
                ShowTab(l_objBuilder, "m_TabPageConditionBuilder");
                ListBox l_objStudies = FormFields.Get<ListBox>(l_objBuilder, "m_ListBoxStudyTypes");
                l_objStudies.SelectedItem = "Donchian";
                Assert.True(FormFields.Get<Panel>(l_objBuilder, "m_PanelDonchian").Visible);
                l_objStudies.SelectedItem = "Average True Range [ATR]";
                Assert.True(FormFields.Get<Panel>(l_objBuilder, "m_PanelATR").Visible);
                Assert.False(FormFields.Get<Panel>(l_objBuilder, "m_PanelDonchian").Visible);
            }
        }

        // A strategy name that cannot be a file name is refused with a message, not dropped unsaved without a word.
        [Fact]
        public void StrategyNameThatIsNoFileName_IsRefusedWithAMessage()
        {
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.Yes))
            using (CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, false, false))
            {
                l_objBuilder.Show();
                AddCondition(l_objBuilder, "Relative Strength Index [RSI]", "m_ComboBoxRSIConditions", "RSI Above Value",
                    "m_TextBoxRSIPeriod", "14", "m_TextBoxRSIValue", "70");
                ShowTab(l_objBuilder, "m_TabPageStrategyBuilder");
                FormFields.Get<TextBox>(l_objBuilder, "m_TextBoxStrategy").Text = "RSI/MA";
                WindowDriver.Click(l_objBuilder, "m_ButtonAddStrategy");
                Assert.Contains("Strategy name contains invalid characters.", l_objBoxes.Texts);
            }
        }

        // In the Report Builder an Aroon condition whose Z% is left blank is refused; the report's own Z% box is checked.
        [Fact]
        public void ReportAroonCondition_WithBlankZ_IsRefused()
        {
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher())
            using (CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, true, false))
            {
                l_objBuilder.Show();
                ShowTab(l_objBuilder, "m_TabPageReportBuilder");
                FormFields.Get<ListBox>(l_objBuilder, "m_ListBoxReportStudyTypes").SelectedItem = "Aroon Oscillator";
                FormFields.Get<ComboBox>(l_objBuilder, "m_ComboBoxReportAROONConditions").SelectedItem = "Aroon Entering Strong Zone by Z%";
                FormFields.Get<Control>(l_objBuilder, "m_TextBoxReportAROONPercentageZ").Text = "";
                WindowDriver.Click(l_objBuilder, "m_ButtonReportSaveCondition");
                Assert.Contains("Z% cannot be Blank.", l_objBoxes.Texts);
            }
        }
    }
}
