using System;
using System.Collections.Generic;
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
    /// The strategy tracker, opened as 046's Tools/Strategy/Tracker menu opens it, runs a strategy saved by the builder
    /// (C1 RSI above 70, C2 SMA 9 crossing over EMA 21; E1 "C1 AND C2" "Buy", E2 "C1 OR C2" "Watch") over NSE equities:
    /// the user ticks "NSE EQ" and picks the strategy in the strategy manager; the tracker asks 046 for one broadcast
    /// (and its request number) a condition, and lists each scrip whose touchline (the query module message 046 pumps
    /// to ProcessMessage, with the request numbers of the conditions it meets) passes an expression.
    /// Worked by hand: INFY meets C1 and C2, so passes E1 and E2; TCS meets C1 only, so passes E2; WIPRO meets none.
    /// INFY 1500.50 (prev. 1450.00): +50.50, +3.48%; TCS 3200.00 (prev. 3300.00): -100.00, -3.03%.
    /// Mistakes the window checks for: an exchange ticked before any strategy is picked ("Select Strategy", nothing
    /// requested), and a strategy whose file is gone (a message; its broadcasts cancelled, nothing listed after).
    /// </summary>
    public class StrategyTrackerTests
    {
        private const string USER = "QTTEST";
        private const string STRATEGY = "Momentum";

        private static void SaveStrategy()
        {
            CFrmStrategyBuilder l_objBuilder = new CFrmStrategyBuilder(USER, "", true, false, false);
            l_objBuilder.Show();
            FormFields.Get<TabControl>(l_objBuilder, "m_TabControlStrategyModule").SelectedTab = FormFields.Get<TabPage>(l_objBuilder, "m_TabPageConditionBuilder");
            FormFields.Get<ListBox>(l_objBuilder, "m_ListBoxStudyTypes").SelectedItem = "Relative Strength Index [RSI]";
            FormFields.Get<ComboBox>(l_objBuilder, "m_ComboBoxRSIConditions").SelectedItem = "RSI Above Value";
            FormFields.Get<Control>(l_objBuilder, "m_TextBoxRSIPeriod").Text = "14";
            FormFields.Get<Control>(l_objBuilder, "m_TextBoxRSIValue").Text = "70";
            WindowDriver.Click(l_objBuilder, "m_BtnSaveCondition");
            FormFields.Get<ListBox>(l_objBuilder, "m_ListBoxStudyTypes").SelectedItem = "Moving Average";
            FormFields.Get<ComboBox>(l_objBuilder, "m_ComboBoxMovAvgConditions").SelectedItem = "X CrossOver Y by Z%";
            FormFields.Get<Control>(l_objBuilder, "m_ComboBoxMovAvgX").Text = "Simple";
            FormFields.Get<Control>(l_objBuilder, "m_ComboBoxMovAvgY").Text = "Exponential";
            FormFields.Get<Control>(l_objBuilder, "m_TextBoxMovAvgPeriodX").Text = "9";
            FormFields.Get<Control>(l_objBuilder, "m_TextBoxMovAvgPeriodY").Text = "21";
            WindowDriver.Click(l_objBuilder, "m_BtnSaveCondition");

            FormFields.Get<TabControl>(l_objBuilder, "m_TabControlStrategyModule").SelectedTab = FormFields.Get<TabPage>(l_objBuilder, "m_TabPageStrategyBuilder");
            foreach (string[] l_arrExpression in new[] { new[] { "C1 AND C2", "Buy" }, new[] { "C1 OR C2", "Watch" } })
            {
                FormFields.Get<TextBox>(l_objBuilder, "m_TextBoxExpression").Text = l_arrExpression[0];
                FormFields.Get<TextBox>(l_objBuilder, "m_TextBoxMessage").Text = l_arrExpression[1];
                WindowDriver.Click(l_objBuilder, "m_BtnAddExp");
            }
            FormFields.Get<TextBox>(l_objBuilder, "m_TextBoxStrategy").Text = STRATEGY;
            WindowDriver.Click(l_objBuilder, "m_ButtonAddStrategy");
            l_objBuilder.Close();
        }

        // The query module message of an NSE equity that 046 pumps to the tracker: the scrip's close and previous
        // close (in paise) and the request numbers of the conditions it meets.
        private static CTickerPlantQMNSEEQInfo Touchline(string f_strSymbol, int f_nFTCode, int f_nClose, int f_nPreviousClose, params short[] f_arrMet)
        {
            CTickerPlantQMNSEEQInfo l_objMessage = new CTickerPlantQMNSEEQInfo();
            CTickerPlantQMNSEEQRecordInfo l_objRecord = l_objMessage.InfoFeedQMNSEEQRecordInfo;
            l_objRecord.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
            l_objRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            l_objRecord.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1000000000;
            l_objRecord.m_nFTCode = f_nFTCode;
            Encoding.ASCII.GetBytes(f_strSymbol).CopyTo(l_objRecord.m_btSymbol, 0);
            Encoding.ASCII.GetBytes("EQ").CopyTo(l_objRecord.m_btSeries, 0);
            l_objRecord.m_nClosePrice = f_nClose;
            l_objRecord.m_nPreviousClosePrice = f_nPreviousClose;
            l_objRecord.m_nVolume = 5000;
            l_objMessage.m_nNoOfRecords = f_arrMet.Length;
            l_objMessage.m_nConditionMeetArray = f_arrMet;
            return l_objMessage;
        }

        // Picks the strategy in the strategy manager, a modal dialog: the timer ticks in its loop.
        private static void PickStrategy(CFrmQueryModuleOutput f_objTracker)
        {
            using (Timer l_objTimer = new Timer { Interval = 50 })
            {
                l_objTimer.Tick += (s, e) =>
                {
                    Form l_objManager = Application.OpenForms.Cast().FirstOrDefault(f => f is CFrmStrategyManager && f.Visible);
                    if (l_objManager == null)
                        return;
                    l_objTimer.Stop();
                    TreeNode l_objNode = FormFields.Get<TreeView>(l_objManager, "m_TreeViewDefaultStrategyList").Nodes[STRATEGY];
                    l_objNode.Checked = true;
                    foreach (TreeNode l_objExpression in l_objNode.Nodes)
                        l_objExpression.Checked = true;
                    WindowDriver.Click(l_objManager, "m_BtnApply");
                };
                l_objTimer.Start();
                WindowDriver.Click(f_objTracker, "m_btnStrategy");
            }
        }

        // A click on an exchange of the tracker's list ticks it and selects it (SelectedValueChanged applies the list).
        private static void Tick(CFrmQueryModuleOutput f_objTracker, string f_strExchange)
        {
            CheckedListBox l_objExchanges = FormFields.Get<CheckedListBox>(f_objTracker, "m_chkExchange");
            int l_nIndex = l_objExchanges.Items.IndexOf(f_strExchange);
            l_objExchanges.SetItemChecked(l_nIndex, true);
            l_objExchanges.SelectedIndex = l_nIndex;
        }

        // Not predefined, the tracker's portfolio list, dropped down, offers the user's market watch portfolios, read from
        // the user's Portfolio\Market Watch folder (a portfolio saved as MYPF).
        [Fact]
        public void PortfolioListOffersTheSavedPortfolios()
        {
            CUIFunctions.SetPrivileges(new tagInfoFeedUserLogOnResponse { UserId = Encoding.ASCII.GetBytes(USER + "\0") });
            string l_strFolder = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + USER + @"\Portfolio\Market Watch";
            Directory.CreateDirectory(l_strFolder);
            File.WriteAllText(l_strFolder + @"\MYPF.pf", "<MYPF></MYPF>");
            try
            {
                CFrmQueryModuleOutput l_objTracker = new CFrmQueryModuleOutput(true, false);
                l_objTracker.Show();
                FormFields.Get<CheckBox>(l_objTracker, "m_ChkBoxPredefined").Checked = false;
                FormFields.Call(l_objTracker, "m_ComboProfile_DropDown", null, EventArgs.Empty);
                Assert.Contains("MYPF", FormFields.Get<global::FennoRel.CTickerPlantCheckComboBoxMVT>(l_objTracker, "m_ComboProfile").Items.Cast<object>().Select(o => o.ToString()));
                l_objTracker.Close();
            }
            finally
            {
                File.Delete(l_strFolder + @"\MYPF.pf");
            }
        }

        [Fact]
        public void SavedStrategy_ListsTheScripsWhoseTouchlinesPassIt_AMissingStrategyIsRefused()
        {
            EquityReportsTestData.LogOnWith(4, 1, 3, 1);   // NSE and BSE equities
            CUIFunctions.SetPrivileges(new tagInfoFeedUserLogOnResponse { UserId = Encoding.ASCII.GetBytes(USER + "\0") });
            string l_strFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + USER + @"\Strategy" + @"\" + STRATEGY + ".dat";
            File.Delete(l_strFile);
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.Yes))
            {
                SaveStrategy();
                Assert.True(File.Exists(l_strFile));

                // opened as 046 opens it; 046's strategy broadcast monitor numbers each requested key
                CFrmQueryModuleOutput l_objTracker = new CFrmQueryModuleOutput(true, false);
                Dictionary<string, short> l_objRequests = new Dictionary<string, short>();
                List<string> l_objCancelled = new List<string>();
                l_objTracker.m_eventGetQMIndexCode += k => { if (!l_objRequests.ContainsKey(k)) l_objRequests[k] = (short)(l_objRequests.Count + 1); return l_objRequests[k]; };
                l_objTracker.m_eventSendBCastRequestRSI += k => { };
                l_objTracker.m_eventSendBCastRequestMovAvg += k => { };
                l_objTracker.m_eventDeleteBCastRequestRSI += k => l_objCancelled.Add(k);
                l_objTracker.m_eventDeleteBCastRequestMovAvg += k => l_objCancelled.Add(k);
                l_objTracker.Show();

                // ticking an exchange before any strategy is picked: the tracker asks for one, and requests nothing
                Tick(l_objTracker, "NSE EQ");
                Assert.Equal(new[] { "Select Strategy" }, l_objBoxes.Texts);
                Assert.Empty(l_objRequests);
                PickStrategy(l_objTracker);

                // one request a condition, keyed "segment|instrument|contract|study type|...": RSI (9), SMA (1)
                Assert.Equal(2, l_objRequests.Count);
                short l_nRSI = l_objRequests.Single(r => r.Key.StartsWith("4|1|0|9|")).Value;
                short l_nMA = l_objRequests.Single(r => r.Key.StartsWith("4|1|0|1|")).Value;

                l_objTracker.ProcessMessage(Touchline("INFY", 1594, 150050, 145000, l_nRSI, l_nMA));
                l_objTracker.ProcessMessage(Touchline("TCS", 11536, 320000, 330000, l_nRSI));
                l_objTracker.ProcessMessage(Touchline("WIPRO", 3787, 50000, 50000));

                DataGridView l_objGrid = FormFields.Get<DataGridView>(l_objTracker, "m_dgvGridView");
                string[] l_arrRows = l_objGrid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => string.Join(" ", new[] { "sScripName", "sStrategy", "sMessage", "nLTP", "nNetChange", "nPercentChange" }.Select(c => Convert.ToString(r.Cells[c].Value))))
                    .OrderBy(t => t).ToArray();
                Assert.Equal(new[]
                {
                    "INFY Momentum Buy 1500.50 50.50 3.48",
                    "INFY Momentum Watch 1500.50 50.50 3.48",
                    "TCS Momentum Watch 3200.00 -100.00 -3.03",
                }, l_arrRows);

                // the strategy file is gone when the user ticks BSE too: the tracker says so, cancels both broadcasts and
                // lists nothing more
                File.Delete(l_strFile);
                Tick(l_objTracker, "BSE");
                Assert.Contains("Strategy Momentum has been modified/deleted by the user. See Strategy Builder for more details", l_objBoxes.Texts);
                Assert.Equal(l_objRequests.Keys.OrderBy(k => k), l_objCancelled.OrderBy(k => k));
                l_objTracker.ProcessMessage(Touchline("INFY", 1594, 150100, 145000, l_nRSI, l_nMA));
                Assert.Equal(3, l_objGrid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                l_objTracker.Close();
            }
        }

        // An MCX option whose strike has paise (NATURALGAS 247.50 CE, 24750) meets both conditions: its rows' description and
        // chart series name the strike with its paise.
        [Fact]
        public void McxOptionRow_NamesItsStrikeWithItsPaise()
        {
            EquityReportsTestData.LogOnWith(2, 1);   // MCX
            CUIFunctions.SetPrivileges(new tagInfoFeedUserLogOnResponse { UserId = Encoding.ASCII.GetBytes(USER + "\0") });
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher(DialogResult.Yes))
            {
                SaveStrategy();
                CFrmQueryModuleOutput l_objTracker = new CFrmQueryModuleOutput(true, false);
                Dictionary<string, short> l_objRequests = new Dictionary<string, short>();
                l_objTracker.m_eventGetQMIndexCode += k => { if (!l_objRequests.ContainsKey(k)) l_objRequests[k] = (short)(l_objRequests.Count + 1); return l_objRequests[k]; };
                l_objTracker.m_eventSendBCastRequestRSI += k => { };
                l_objTracker.m_eventSendBCastRequestMovAvg += k => { };
                l_objTracker.Show();
                Tick(l_objTracker, "MCX");
                PickStrategy(l_objTracker);

                CTickerPlantQMMCXFAOInfo l_objMessage = new CTickerPlantQMMCXFAOInfo();
                CTickerPlantQMMCXFAORecordInfo l_objRecord = l_objMessage.InfoFeedQMMCXFAORecordInfo;
                l_objRecord.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                l_objRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                l_objRecord.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 1000000000;
                l_objRecord.m_nFTCode = 234300;
                Encoding.ASCII.GetBytes("NATURALGAS").CopyTo(l_objRecord.m_btSymbol, 0);
                Encoding.ASCII.GetBytes("CE").CopyTo(l_objRecord.m_btOptionType, 0);
                l_objRecord.m_nExpiryDate = 1800000000;
                l_objRecord.m_nStrikePrice = 24750;
                l_objRecord.m_nClosePrice = 1250;
                l_objRecord.m_nPreviousClosePrice = 1200;
                l_objMessage.m_nNoOfRecords = l_objRequests.Count;
                l_objMessage.m_nConditionMeetArray = l_objRequests.Values.ToArray();
                l_objTracker.ProcessMessage(l_objMessage);

                DataGridViewRow[] l_arrRows = FormFields.Get<DataGridView>(l_objTracker, "m_dgvGridView").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
                Assert.Equal(2, l_arrRows.Length);
                foreach (DataGridViewRow l_objRow in l_arrRows)
                {
                    Assert.EndsWith(" CE 247.5", Convert.ToString(l_objRow.Cells["sDescription"].Value));
                    Assert.EndsWith(" 247.50 CE", Convert.ToString(l_objRow.Cells["SeriesForChart"].Value));
                }
                l_objTracker.Close();
            }
        }

        // An MCX-SX derivatives query module message, as 046 turns it into the message it pumps to the tracker (its
        // query module store's conversion), carries the feed's instrument.
        [Fact]
        public void McxSxDerivativesMessageCarriesTheFeedsInstrument()
        {
            tagInfoFeedQMMCXSEDERInfo l_stInfo = new tagInfoFeedQMMCXSEDERInfo();
            l_stInfo.InfoFeedQMMCXSEDERRecordInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            l_stInfo.InfoFeedQMMCXSEDERRecordInfo.Symbol = Encoding.ASCII.GetBytes("USDINR\0\0\0\0\0\0\0");
            l_stInfo.InfoFeedQMMCXSEDERRecordInfo.Instrument = Encoding.ASCII.GetBytes("FUTCUR\0\0\0\0\0");
            l_stInfo.InfoFeedQMMCXSEDERRecordInfo.OptionType = Encoding.ASCII.GetBytes("XX\0");
            l_stInfo.InfoFeedQMMCXSEDERRecordInfo.Message = new byte[129];
            l_stInfo.NoOfRecords = 1;
            l_stInfo.ConditionMeetArray = new short[] { 1 };
            CTickerPlantQMMCXSEDERInfo l_objMessage = new CTickerPlantQMMCXSEDERInfo();
            Assert.Equal(0, new CQueryModuleDataInfo().ConvertStructToClassInfo(l_stInfo, l_objMessage));
            Assert.Equal("FUTCUR", Encoding.ASCII.GetString(l_objMessage.InfoFeedQMMCXSEDERRecordInfo.m_btInstrument).TrimEnd('\0'));
            Assert.Equal("USDINR", Encoding.ASCII.GetString(l_objMessage.InfoFeedQMMCXSEDERRecordInfo.m_btSymbol).TrimEnd('\0'));
        }

        // Portfolio based, with no portfolio ticked in the portfolio list: Apply asks for one ("Select Portfolio").
        [Fact]
        public void PortfolioBasedApplyWithoutAPortfolio_AsksForOne()
        {
            CUIFunctions.SetPrivileges(new tagInfoFeedUserLogOnResponse { UserId = Encoding.ASCII.GetBytes(USER + "\0") });
            using (MessageBoxCatcher l_objBoxes = new MessageBoxCatcher())
            {
                CFrmQueryModuleOutput l_objTracker = new CFrmQueryModuleOutput(true, false);
                l_objTracker.Show();
                FormFields.Get<RadioButton>(l_objTracker, "m_rbPortfolioBased").Checked = true;
                WindowDriver.Click(l_objTracker, "m_BtnApply");
                Assert.Equal(new[] { "Select Portfolio" }, l_objBoxes.Texts);
                l_objTracker.Close();
            }
        }
    }
}
