using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_Common;
using TickerPlant_Global;
using WebServicesStandIn;
using Xunit;
using MsgCode = TickerPlant_UI.WebServiceConstant.MsgCode;

namespace Tests.BriroDor
{
    // The windows written anew (no file held them), each opened as a user opens it: the main window started as
    // Program.Main starts it, the log-on's answer taken as the program takes it (SetPrivilegesSettings on the log-on
    // response: the exchanges the user may see, the menus they enable), the window's menu item clicked, the window found
    // among the main window's MDI children. Its request goes out through the main program's GetWebServiceDataEvent handler
    // (GetMessageFromWebServiceInterface) to the data web service, the stand-in (stubs/WebServices) serving
    // Data_<MsgCode>_<SegmentId>.xml from a folder of the test, on the port of the DataWebService setting (the tests'
    // App.config); the grid must show the rows served.
    public class WrittenWindowsTests : IClassFixture<WrittenWindowsTests.MainProgram>
    {
        // The main program, started once for the class: the stand-in, the start folder beside the runner and the main
        // window as StartTests starts them, the log-on's privileges.
        public sealed class MainProgram : IDisposable
        {
            // The segments and instrument types of the log-on response: the capital market feeds' securities (1, 1: the
            // equity menus), the cash markets of BSE and NSE (3 and 4, 1), NSE F&O index futures (4, 2), NSE indices (4, 30),
            // MCX-SX F&O (34, 4), MCX and NCDEX commodities (2 and 9, 1 and 2), NCX debt (35, 26), mandi spot (19, 19),
            // NSE corporate announcements (2, 0), insurance (43, 1) and mutual funds (28, 0) (their menus show with them).
            public static readonly int[,] Privileges = { { 1, 1 }, { 3, 1 }, { 4, 1 }, { 4, 2 }, { 4, 30 }, { 34, 4 }, { 2, 1 }, { 2, 2 }, { 9, 1 }, { 9, 2 }, { 35, 26 }, { 19, 19 }, { 2, 0 }, { 43, 1 }, { 28, 0 } };
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "WrittenWindows" + Guid.NewGuid().ToString("N"));
            private List<string> m_lstStartFiles = new List<string>();
            private CWebServicesStandIn m_objStandIn;
            public global::BriroDor.CMDITerminalApp App;

            public void Start()
            {
                if (App != null)
                {
                    return;
                }
                Directory.CreateDirectory(Folder);
                m_objStandIn = new CWebServicesStandIn(new Uri(CCommonFunctions.ConfigurationSettings("DataWebService")).Port, Folder, 65536);
                m_objStandIn.Start();
                m_lstStartFiles = StartTests.PutStartFolder();
                using (new MessageBoxCatcher(DialogResult.No))
                {
                    bool bUpdateDue;
                    App = StartTests.StartAsMain(out bUpdateDue);
                }
                // The log-on's answer, as the post-log-on step takes it.
                tagInfoFeedUserLogOnResponse stResponse = Get<tagInfoFeedUserLogOnResponse>("m_stInfoFeedUserLogOnResponse");
                stResponse.UserId = new byte[16];
                stResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit = 100;
                stResponse.UserPrivilegesResponseInfo.nNoOfRecord = Privileges.GetLength(0);
                stResponse.UserPrivilegesResponseInfo.SegmentAllowed = new tagInfoFeedSegmentAllowed[500];
                for (int i = 0; i < Privileges.GetLength(0); i++)
                {
                    stResponse.UserPrivilegesResponseInfo.SegmentAllowed[i].SegmentId = Privileges[i, 0];
                    stResponse.UserPrivilegesResponseInfo.SegmentAllowed[i].InstrumentType = Privileges[i, 1];
                }
                Set("m_stInfoFeedUserLogOnResponse", stResponse);
                Set("m_nLoginStatus", (short)1);
                Assert.Equal((short)0, FormFields.Call(App, "SetPrivilegesSettings"));
                // Its preferences, as the post-log-on step takes them for a user who has saved none (PostLogonProcess
                // keeps the user id, CreatePreferencesFile writes the defaults, LoadPreferences applies them): the visual
                // settings that the windows' setup reads.
                Set("m_strUserId", CCommonFunctions.RemoveTrailingNullChar(stResponse.UserId));
                m_lstStartFiles.Add(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + Get<string>("m_strUserId") + "\\Preferences.dat");
                FormFields.Call(App, "CreatePreferencesFile");
                // The worksheets' table, as the post-log-on step makes it before LoadPreferences: the new workspace's
                // windows are entered in it, and a window's close looks its entry up there.
                Set("m_objHashTableWorkSheetInfo", new System.Collections.Hashtable());
                // A first log-on has no workspace: LoadPreferences ends in the workspace manager (a modal dialog), closed
                // unanswered here, after which the program makes a new workspace.
                using (new MessageBoxCatcher())
                using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    objTimer.Tick += (s, e) => Application.OpenForms.Cast().Where(f => f.GetType().Name == "CFrmWorkSpaceManager" && f.Visible).ToList()
                        .ForEach(f => f.DialogResult = DialogResult.Cancel);
                    objTimer.Start();
                    Assert.Equal((short)0, FormFields.Call(App, "LoadPreferences"));
                }
            }

            public T Get<T>(string f_strField)
            {
                return (T)typeof(global::BriroDor.CMDITerminalApp).GetField(f_strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(App);
            }

            public void Set(string f_strField, object f_objValue)
            {
                typeof(global::BriroDor.CMDITerminalApp).GetField(f_strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(App, f_objValue);
            }

            public void Dispose()
            {
                if (App != null)
                {
                    App.Dispose();
                }
                if (m_objStandIn != null)
                {
                    m_objStandIn.Stop();
                }
                m_lstStartFiles.ForEach(File.Delete);
                if (Directory.Exists(Folder))
                {
                    Directory.Delete(Folder, true);
                }
            }
        }

        private readonly MainProgram m_objMain;

        public WrittenWindowsTests(MainProgram f_objMain)
        {
            m_objMain = f_objMain;
            m_objMain.Start();
        }

        // window type, its menu item (the field of the main window), the message code and segment it asks for, and what
        // the user does once it is open: nothing (it asks on opening), "Apply", or "TEXTBOX=TEXT;BUTTON" (a text box by
        // name, "" the search box of a tool strip; "{Enter}" the Enter key in the box typed into).
        [Theory]
        [InlineData("CFrmTopGainers", "m_MenuItemTopGainerReport", MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_GAINERS, 3, null)]
        [InlineData("CFrmTopLosers", "m_MenuItemTopLoserReport", MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_LOSERS, 3, null)]
        [InlineData("CFrmVolumeToppers", "m_MenuItemVolumeToppersReport", MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_VOLUME_TOPPERS, 3, null)]
        [InlineData("CFrmTurnOverToppers", "turnOverToppersToolStripMenuItem", MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_TURNOVER_TOPPERS, 3, null)]
        [InlineData("CFrmLowPriceHighVolume", "m_MenuItemLowPriceHighVolume", MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_LOW_PRICE_HIGH_VOLUME, 3, null)]
        [InlineData("CFrmUnusualVolumeStocks", "m_MenuItemUnusualVolumeStocks", MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_UNUSUAL_VOLUME_STOCKS, 3, null)]
        [InlineData("CFrmOnlyBuyersSellers", "m_MenuItemOnlyBuyersSellers", MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_BYUERS_SELLERS, 3, null)]
        [InlineData("CFrmNewListing", "m_MenuItemNewListing", MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_NEW_LISTINGS, 3, null)]
        [InlineData("CFrmIntradayBulkDeals", "m_ToolStripMenuItemIntradayBulkDeals", MsgCode.TERMINAL_INTRADAY_BULK_DEALS, 3, null)]
        [InlineData("CFrmEQMarketStatistic", "m_ToolStripMenuItemMarketStatistic", MsgCode.TERMINAL_EQ_MARKET_STATICTIC_DATA_MSG_CODE, 3, null)]
        [InlineData("CFrmEQPreMarketStatistic", "m_ToolStripMenuItemPreMarketStatistic", MsgCode.TERMINAL_EQ_PRE_MARKET_STATICTIC_DATA_MSG_CODE, 3, null)]
        [InlineData("FrmNSEBSETopGainers", "m_MenuItemLate15minTopGainerReport", MsgCode.TERMINAL_NSEBSE_LAST15MIN_PRICE_ANALYSIS_TOP_GAINERS, 3, null)]
        [InlineData("FrmNSEBSETopLosers", "m_MenuItemNSEBSETopLoserReport", MsgCode.TERMINAL_NSEBSE_LAST15MIN_PRICE_ANALYSIS_TOP_LOSERS, 3, null)]
        [InlineData("CFrmCallAuction", "m_ToolStripMenuItemCallAuction", MsgCode.TERMINAL_EQ_CALL_AUCTION, 3, null)]
        [InlineData("CFrmDomesticIndicesIndexWatch", "m_MenuItemDomesticIndicesIndexWatch", MsgCode.TERMINAL_INDICES_INDEX_WATCH, 3, null)]
        [InlineData("CFrmMandiSpotCompositeReport", "compToolStripMenuItem", MsgCode.TERMINAL_COMPOSITE_MANDI_REPORT, 2, null)]
        [InlineData("CFrmBarReversal", "m_ToolStripMenuItemBarReversal", MsgCode.TERMINAL_EQUITY_BAR_REVERSAL, 3, "Apply")]
        [InlineData("CFrmDerivativeBarReversal", "m_ToolStripMenuItemDerivativeBarReversal", MsgCode.TERMINAL_DERIVATIVE_BAR_REVERSAL, 4, "Apply")]
        [InlineData("CFrmCandleStickPatterns", "m_MenuItemEquityStockScreenerCandleStickPatterns", MsgCode.TERMINAL_MVP_CANDLE_STICK_PATTERNS, 3, "Apply")]
        [InlineData("CFrmCandlestickPatternsCommodity", "m_MenuItemCandlestickPatternsCommodityReport", MsgCode.TERMINAL_COMMODITY_CANDLE_STICK_PATTERNS, 2, "Apply")]
        [InlineData("CFrmDerivativesTopGainers", "m_MenuItemMarketAnalysisOILosers", MsgCode.TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_LOSERS, 4, null)]
        [InlineData("CFrmDerivativesTrends", "m_MenuItemDERVTrendsToolStrip", MsgCode.TERMINAL_DERIVATIVES_TRENDS, 4, null)]
        [InlineData("CFrmDebtMoneyBPLR", "m_MenuItemDebtMoneyBPLR", MsgCode.TERMINAL_DEBT_MONEY_BPLR_REPORT_INFO, 1, null)]
        [InlineData("CFrmFWDRateCalculatorHistorical", "fWDRateCalculatorHistoricalToolStripMenuItem", MsgCode.TERMINAL_FOREX_FWD_RATE_CALCULATOR_HISTORICAL, 17, null)]
        [InlineData("CFrmInsuranceComparePolicies", "m_ToolStripMenuItemComparePolicies", MsgCode.TERMINAL_INSURANCE_COMPARE_POLICIES, 43, "m_TextBoxPolicyCodes=101,102;Compare")]
        [InlineData("CFrmMutualFundSchemeCompare", "m_MenuItemCompareFunds", MsgCode.TERMINAL_MUTUALFUND_COMPAREFUNDS, 28, "m_TextBoxSchemeCodes=1001,1002;Compare")]
        [InlineData("CFrmNSEAnnouncements", "m_ToolStripNSEAnnouncementsMenuItem", MsgCode.TERMINAL_NSE_ANNOUNCEMENTS, 4, null)]
        public void WindowShowsTheDataSetServedForItsRequest(string f_strWindow, string f_strMenuItem, MsgCode f_eMsgCode, int f_nSegmentId, string f_strAction)
        {
            DataTable objServed = new DataTable("Table");
            objServed.Columns.Add("sSymbol", typeof(string));
            objServed.Columns.Add("dLastTradedPrice", typeof(double));
            objServed.Rows.Add(f_strWindow + "-1", 101.25);
            objServed.Rows.Add(f_strWindow + "-2", 7.5);
            DataSet objData = new DataSet();
            objData.Tables.Add(objServed);
            string strFile = Path.Combine(m_objMain.Folder, "Data_" + (int)f_eMsgCode + "_" + f_nSegmentId + ".xml");
            objData.WriteXml(strFile, XmlWriteMode.WriteSchema);
            Form objWindow = null;
            try
            {
                using (new MessageBoxCatcher())
                {
                    // The item and the menus above it enabled, as the log-on's privileges and an open workspace leave
                    // them (the top menus wait for a workspace, EnableWorkSpaceConfiguration).
                    ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>(f_strMenuItem);
                    for (ToolStripItem objMenu = objItem; objMenu != null; objMenu = objMenu.OwnerItem)
                    {
                        objMenu.Enabled = true;
                    }
                    List<Form> lstBefore = m_objMain.App.MdiChildren.ToList();
                    objItem.PerformClick();
                    Application.DoEvents();
                    objWindow = m_objMain.App.MdiChildren.Except(lstBefore).SingleOrDefault(f => f.GetType().Name == f_strWindow);
                    Assert.NotNull(objWindow);
                    if (f_strAction != null)
                    {
                        TextBox objTyped = null;
                        foreach (string strStep in f_strAction.Split(';'))
                        {
                            string[] arrStep = strStep.Split('=');
                            if (arrStep.Length == 2)
                            {
                                objTyped = Controls(objWindow).OfType<TextBox>().First(c => c.Name == arrStep[0]);
                                objTyped.Text = arrStep[1];
                            }
                            else
                            {
                                Controls(objWindow).OfType<Button>().Single(c => c.Text == strStep && c.Visible).PerformClick();
                            }
                        }
                    }
                    DataGridView objGrid = Controls(objWindow).OfType<DataGridView>().Single();
                    DateTime dtUntil = DateTime.Now.AddSeconds(20);
                    while (objGrid.Rows.Count < objServed.Rows.Count && DateTime.Now < dtUntil)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(objServed.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]),
                        objGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sSymbol"].Value + "|" + r.Cells["dLastTradedPrice"].Value));
                }
            }
            finally
            {
                if (objWindow != null)
                {
                    objWindow.Close();
                    Application.DoEvents();
                }
                File.Delete(strFile);
            }
        }

        // View > User Status (a modal dialog): the segments and instrument types of the log-on's answer, one row each.
        [Fact]
        public void UserStatusShowsTheLogOnsSegments()
        {
            List<string> lstShown = null;
            using (System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                objTimer.Tick += (s, e) =>
                {
                    Form objDialog = Application.OpenForms.Cast().FirstOrDefault(f => f.GetType().Name == "CFrmUserStatus" && f.Visible);
                    if (objDialog != null)
                    {
                        lstShown = Controls(objDialog).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "").ToList();
                        objDialog.DialogResult = DialogResult.Cancel;
                    }
                };
                objTimer.Start();
                m_objMain.Set("m_nUIInitializationStatus", (short)1);
                ToolStripMenuItem objItem = m_objMain.Get<ToolStripMenuItem>("m_MenuItemUserStatus");
                objItem.Enabled = true;
                objItem.PerformClick();
            }
            Assert.Equal(Enumerable.Range(0, MainProgram.Privileges.GetLength(0)).Select(i => MainProgram.Privileges[i, 1].ToString()), lstShown);
        }

        private static IEnumerable<Control> Controls(Control f_objParent)
        {
            foreach (Control objChild in f_objParent.Controls)
            {
                yield return objChild;
                foreach (Control objGrandChild in Controls(objChild))
                {
                    yield return objGrandChild;
                }
            }
        }
    }
}
