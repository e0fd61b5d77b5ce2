using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tests.SolveLia;
using Tests.SolveLia.EquityReports;
using Xunit;
using global::TickerPlant_Common;
using global::TickerPlant_Global;
using global::TickerPlant_QueryModule;
using global::TickerPlant_UI;

namespace Tests.TickerPlant_QueryModule
{
    /// <summary>
    /// The strategy optimizer, opened as the main program's Optimizer menu opens it, over a strategy saved by the
    /// builder (SMA X crossover Y to enter, crossunder to exit): the user picks the strategy, its conditions and the
    /// two constants' ranges, and drops a scrip (046's drop handler calls BeginProcessing). It asks the data web
    /// service for the scrip's optimized values (daily candles, the newest first) and lists each pair of constants
    /// (the entry's and the exit's SMA periods) with its trades. The same constant twice is refused before anything is asked.
    /// </summary>
    public class StrategyOptimizerTests
    {
        private const string USER = "P30ROPT";

        [Fact]
        public void OptimizerAsksForTheCandlesAndListsEachPairOfConstants()
        {
            // the logged-on user, whose strategy folder the optimizer reads
            tagInfoFeedUserLogOnResponse l_stLogOn = new tagInfoFeedUserLogOnResponse();
            l_stLogOn.UserId = Encoding.ASCII.GetBytes(USER);
            CUIFunctions.SetPrivileges(l_stLogOn);
            try
            {
                Run();
            }
            finally
            {
                CUIFunctions.SetPrivileges(new tagInfoFeedUserLogOnResponse());
            }
        }

        private static void Run()
        {
            EquityReportsTestData.LogOnWith(4, 1);
            string l_strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + USER + @"\Strategy";
            File.Delete(l_strFolder + @"\SMA Cross.dat");
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.Yes))
            {
                // the strategy, saved as the user does in the builder
                CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, false, false);
                l_objBuilder.Show();
                StrategyBuilderTestsSteps.AddCondition(l_objBuilder, "Moving Average", "m_ComboBoxMovAvgConditions", "X CrossOver Y by Z%",
                    "m_ComboBoxMovAvgX", "Simple", "m_ComboBoxMovAvgY", "Simple", "m_TextBoxMovAvgPeriodX", "2", "m_TextBoxMovAvgPeriodY", "4");
                StrategyBuilderTestsSteps.AddCondition(l_objBuilder, "Moving Average", "m_ComboBoxMovAvgConditions", "X CrossUnder Y by Z%",
                    "m_ComboBoxMovAvgX", "Simple", "m_ComboBoxMovAvgY", "Simple", "m_TextBoxMovAvgPeriodX", "2", "m_TextBoxMovAvgPeriodY", "4");
                StrategyBuilderTestsSteps.ShowTab(l_objBuilder, "m_TabPageStrategyBuilder");
                FormFields.Get<TextBox>(l_objBuilder, "m_TextBoxStrategy").Text = "SMA Cross";
                WindowDriver.Click(l_objBuilder, "m_ButtonAddStrategy");
                l_objBuilder.Close();

                tagInfoFeedRequestStructure l_stRequest = new tagInfoFeedRequestStructure();
                FrmStrategyOptimizer l_objOptimizer = new FrmStrategyOptimizer();
                l_objOptimizer.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    l_stRequest = f_stRequest;
                    f_objDataSet = Candles(10, 11, 12, 13, 12, 11, 10, 11, 12, 13, 14, 13, 12);
                };
                l_objOptimizer.Show();

                // the user's choices: the strategy and its entry and exit conditions, long trades, the two constants
                // (SMA-2 from 2 to 3, SMA-4 at 4)
                FormFields.Get<ComboBox>(l_objOptimizer, "m_StrategyEnterComboBox").SelectedItem = "SMA Cross";
                FormFields.Get<ComboBox>(l_objOptimizer, "m_LongExitComboBox").SelectedItem = "SMA Cross";
                FormFields.Get<ComboBox>(l_objOptimizer, "m_ParameterEnterComboBox").SelectedIndex = 0;
                FormFields.Get<ComboBox>(l_objOptimizer, "m_ParameterExitComboBox").SelectedIndex = 1;
                ComboBox l_objConst1 = FormFields.Get<ComboBox>(l_objOptimizer, "m_Const1ComboBox");
                ComboBox l_objConst2 = FormFields.Get<ComboBox>(l_objOptimizer, "m_Const2ComboBox");
                Assert.Equal(new object[] { "SMA-2", "SMA-4" }, new object[] { l_objConst1.Text, l_objConst2.Text });
                FormFields.Get<DateTimePicker>(l_objOptimizer, "m_FromDateTimePicker").Value = new DateTime(2026, 11, 2);
                FormFields.Get<DateTimePicker>(l_objOptimizer, "m_ToDateTimePicker").Value = new DateTime(2026, 11, 30);
                FormFields.Get<CheckBox>(l_objOptimizer, "m_chkLongSetting").Checked = true;
                FormFields.Get<Control>(l_objOptimizer, "m_txtMinEnLngC1").Text = "2";
                FormFields.Get<Control>(l_objOptimizer, "m_txtMaxEnLngC1").Text = "3";
                FormFields.Get<Control>(l_objOptimizer, "m_txtStepsEnLngC1").Text = "1";
                FormFields.Get<Control>(l_objOptimizer, "m_txtMinEnLngC2").Text = "4";
                FormFields.Get<Control>(l_objOptimizer, "m_txtMaxEnLngC2").Text = "4";
                FormFields.Get<Control>(l_objOptimizer, "m_txtStepsEnLngC2").Text = "1";

                // the same constant twice is refused before anything is asked
                l_objConst2.SelectedItem = "SMA-2";
                l_objOptimizer.BeginProcessing(4, 1, 1, "4|1|2885|EQ|N");
                Assert.Contains("Constants cannot be same", l_objBoxes.Texts);
                Assert.Equal(0, l_stRequest.l_nMsgCode);
                l_objConst2.SelectedItem = "SMA-4";

                // a scrip dropped on it (046's drop handler hands the key on)
                l_objOptimizer.BeginProcessing(4, 1, 1, "4|1|2885|EQ|N");
                DataGridView l_dgvGrid = FindGrid(l_objOptimizer);
                EquityReportsTestData.PumpUntil(() => l_dgvGrid.Rows.Count > 0);

                // the request: the fine-tune strategy code, the scrip's segment, instrument and key, daily bars, the
                // dates as seconds since 1980 (from 30 days before the first date, three times the longest period,
                // to the last)
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FINETUNESTRATEGY, l_stRequest.l_nMsgCode);
                Assert.Equal("|1=4|2=1|3=2|4=4#1#2885#EQ#N|5=0|6=0|7=" + (new DateTime(2026, 11, 2).AddDays(-12) - new DateTime(1980, 1, 1)).TotalSeconds
                    + "|8=" + (new DateTime(2026, 11, 30) - new DateTime(1980, 1, 1)).TotalSeconds + "|", Encoding.ASCII.GetString(l_stRequest.l_btFilterCriteria));

                // one row a pair of constants (the entry's and the exit's SMA periods), one long trade each
                Assert.Equal(4, l_dgvGrid.Rows.Count);
                for (int i = 0; i < 4; i++)
                {
                    Assert.Equal("1", EquityReportsTestData.Cell(l_dgvGrid, i, "TotalTrades"));
                    Assert.Equal("Long", EquityReportsTestData.Cell(l_dgvGrid, i, "Type"));
                }
                Assert.Equal(new[] { "2-4", "2-4", "3-4", "3-4" }, new[] { 0, 1, 2, 3 }.Select(i => EquityReportsTestData.Cell(l_dgvGrid, i, "Buy")).OrderBy(x => x).ToArray());
                l_objOptimizer.Close();
            }
        }

        private static DataGridView FindGrid(Control f_objParent)
        {
            foreach (Control c in f_objParent.Controls)
            {
                if (c is DataGridView && c.Name == "m_dgvGridView") return (DataGridView)c;
                DataGridView d = FindGrid(c);
                if (d != null) return d;
            }
            return null;
        }

        // The data web service's answer: one daily candle a day from 2 Nov 2026 (close as given; open, high, low around it),
        // the newest first.
        private static DataSet Candles(params double[] f_arrClose)
        {
            DataSet l_objSet = new DataSet();
            DataTable l_objTable = l_objSet.Tables.Add("Candles");
            foreach (string l_strColumn in new[] { "dtDateTime", "nMsgTimeStamp", "nOpeningPrice", "nHighPrice", "nLowPrice", "nClosingPrice", "nOpenInterest", "TotalVolume", "Volume" })
                l_objTable.Columns.Add(l_strColumn);
            for (int i = f_arrClose.Length - 1; i >= 0; i--)
            {
                DateTime l_dtDay = new DateTime(2026, 11, 2).AddDays(i);
                l_objTable.Rows.Add(l_dtDay.ToString("dd MMM yyyy HH:mm:ss"), "0", f_arrClose[i].ToString(), (f_arrClose[i] + 1).ToString(), (f_arrClose[i] - 1).ToString(), f_arrClose[i].ToString(), "0", "1000", "1000");
            }
            return l_objSet;
        }

        /// <summary>
        /// A long trade exits at its target profit when the price reaches it between the buy signal and the next sell
        /// signal. The same strategy and candles as above: SMA-2 crosses over SMA-4 on 10 Nov (close 12) and under it on
        /// 14 Nov (close 12); the close reaches 14 on 12 Nov, past the 10% target of 13.2.
        /// </summary>
        [Fact]
        public void OptimizerExitsALongTradeAtItsTargetBeforeTheSellSignal()
        {
            tagInfoFeedUserLogOnResponse l_stLogOn = new tagInfoFeedUserLogOnResponse();
            l_stLogOn.UserId = Encoding.ASCII.GetBytes(USER);
            CUIFunctions.SetPrivileges(l_stLogOn);
            try
            {
                EquityReportsTestData.LogOnWith(4, 1);
                File.Delete(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + USER + @"\Strategy\SMA Cross.dat");
                using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.Yes))
                {
                    CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, false, false);
                    l_objBuilder.Show();
                    StrategyBuilderTestsSteps.AddCondition(l_objBuilder, "Moving Average", "m_ComboBoxMovAvgConditions", "X CrossOver Y by Z%",
                        "m_ComboBoxMovAvgX", "Simple", "m_ComboBoxMovAvgY", "Simple", "m_TextBoxMovAvgPeriodX", "2", "m_TextBoxMovAvgPeriodY", "4");
                    StrategyBuilderTestsSteps.AddCondition(l_objBuilder, "Moving Average", "m_ComboBoxMovAvgConditions", "X CrossUnder Y by Z%",
                        "m_ComboBoxMovAvgX", "Simple", "m_ComboBoxMovAvgY", "Simple", "m_TextBoxMovAvgPeriodX", "2", "m_TextBoxMovAvgPeriodY", "4");
                    StrategyBuilderTestsSteps.ShowTab(l_objBuilder, "m_TabPageStrategyBuilder");
                    FormFields.Get<TextBox>(l_objBuilder, "m_TextBoxStrategy").Text = "SMA Cross";
                    WindowDriver.Click(l_objBuilder, "m_ButtonAddStrategy");
                    l_objBuilder.Close();

                    FrmStrategyOptimizer l_objOptimizer = new FrmStrategyOptimizer();
                    l_objOptimizer.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                    {
                        f_objDataSet = Candles(10, 11, 12, 13, 12, 11, 10, 11, 12, 13, 14, 13, 12);
                    };
                    l_objOptimizer.Show();
                    FormFields.Get<ComboBox>(l_objOptimizer, "m_StrategyEnterComboBox").SelectedItem = "SMA Cross";
                    FormFields.Get<ComboBox>(l_objOptimizer, "m_LongExitComboBox").SelectedItem = "SMA Cross";
                    FormFields.Get<ComboBox>(l_objOptimizer, "m_ParameterEnterComboBox").SelectedIndex = 0;
                    FormFields.Get<ComboBox>(l_objOptimizer, "m_ParameterExitComboBox").SelectedIndex = 1;
                    FormFields.Get<DateTimePicker>(l_objOptimizer, "m_FromDateTimePicker").Value = new DateTime(2026, 11, 2);
                    FormFields.Get<DateTimePicker>(l_objOptimizer, "m_ToDateTimePicker").Value = new DateTime(2026, 11, 30);
                    FormFields.Get<CheckBox>(l_objOptimizer, "m_chkLongSetting").Checked = true;
                    FormFields.Get<Control>(l_objOptimizer, "m_txtMinEnLngC1").Text = "2";
                    FormFields.Get<Control>(l_objOptimizer, "m_txtMaxEnLngC1").Text = "2";
                    FormFields.Get<Control>(l_objOptimizer, "m_txtStepsEnLngC1").Text = "1";
                    FormFields.Get<Control>(l_objOptimizer, "m_txtMinEnLngC2").Text = "4";
                    FormFields.Get<Control>(l_objOptimizer, "m_txtMaxEnLngC2").Text = "4";
                    FormFields.Get<Control>(l_objOptimizer, "m_txtStepsEnLngC2").Text = "1";
                    FormFields.Get<CheckBox>(l_objOptimizer, "m_chkTargetProfit").Checked = true;
                    FormFields.Get<Control>(l_objOptimizer, "m_txtTargetProfit").Text = "10";

                    l_objOptimizer.BeginProcessing(4, 1, 1, "4|1|2885|EQ|N");
                    DataGridView l_dgvGrid = FindGrid(l_objOptimizer);
                    EquityReportsTestData.PumpUntil(() => l_dgvGrid.Rows.Count > 0);

                    // bought at 12 on 10 Nov, sold at the 13.2 target on 12 Nov
                    Assert.Equal(1, l_dgvGrid.Rows.Count);
                    Assert.Equal("1", EquityReportsTestData.Cell(l_dgvGrid, 0, "TotalTrades"));
                    Assert.Equal(1.2, Convert.ToDouble(EquityReportsTestData.Cell(l_dgvGrid, 0, "NetProfit/Loss")), 4);
                    l_objOptimizer.Close();
                }
            }
            finally
            {
                CUIFunctions.SetPrivileges(new tagInfoFeedUserLogOnResponse());
            }
        }
    }

    internal static class StrategyBuilderTestsSteps
    {
        public static void ShowTab(CFrmStrategyBuilder f_objBuilder, string f_strPage)
        {
            FormFields.Get<TabControl>(f_objBuilder, "m_TabControlStrategyModule").SelectedTab = FormFields.Get<TabPage>(f_objBuilder, f_strPage);
        }

        public static void AddCondition(CFrmStrategyBuilder f_objBuilder, string f_strStudy, string f_strConditions, string f_strCondition, params string[] f_arrInputs)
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
    }
}
