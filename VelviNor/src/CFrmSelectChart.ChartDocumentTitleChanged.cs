/*
 * Handles the chart web page's signals, which it sends by setting its document title. The handler
 * tests the trimmed title against a fixed set of substrings. Each test is its own `if`, so one
 * title can set off several blocks in turn. Depending on the title, it toggles the toolbar panel
 * and resizes the page's "Chart" element. It can request near, next, far or cash chart data for
 * the key in `m_strKeyInfo`, forward a clicked price to the alert linking callback, or maximise,
 * restore or minimise the form. It can also adopt a new chart key from a semicolon-separated
 * title. At the end it triggers chart linking when the page reports a drag, or when
 * `IsTitleChngSelChrt` is set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Timers;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CBOT;
using TickerPlant_CCIL;
using VelviNor;
using TickerPlant_Common;
using TickerPlant_CSE;
using TickerPlant_DCE;
using TickerPlant_DGCX;
using TickerPlant_ECOIND;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GBOT;
using TickerPlant_GeneralFeed;
using TickerPlant_Global;
using TickerPlant_GlobalIndices;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_Insurance;
using TickerPlant_INTL_FOREX;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_Tullett;
using TickerPlant_UI;

namespace VelviNor
{
    public partial class CFrmSelectChart : Form, IGeneralUIWindow, IChartToolbar
    {
        #region "Event Handlers"

        /// <summary>
        /// Runs on each title change of `m_objWebBrowserChart`. The title is only a trigger for the
        /// near, next, far and cash blocks, which parse their instrument fields from the form's
        /// `m_strKeyInfo`. The other blocks parse the title itself. Shared form state
        /// (`m_strChartKey`, `m_strChartKeynormalChart`, `m_bIsHide`, `m_bMaximize`, `m_bMinimize`)
        /// carries over between calls, so the order of title changes matters.
        /// </summary>
        void m_objWebBrowserChart_DocumentTitleChanged(object sender, EventArgs e)
        {
            // A duration title is expected to carry its value after an '=' sign, so at least one
            // '=' must follow any leading '=' characters.
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("DURATION"))
            {
                // Example: "=DURATION=WK" becomes "DURATION=WK" after `TrimStart`, and splits into
                // ["DURATION","WK"], so element 1 is "WK".
                string strTmp = m_objWebBrowserChart.DocumentTitle.Trim().TrimStart('=');
                string[] strArrTmp = strTmp.Split('=');
                // Only the four codes D, WK, MT and YR set the flag. Any other value after the '='
                // clears it, so each duration title overwrites the previous setting.
                if (strArrTmp[1] == "D" || strArrTmp[1] == "WK" || strArrTmp[1] == "MT" || strArrTmp[1] == "YR")
                {
                    m_bNSEFAODuration = true;
                }
                else
                {
                    m_bNSEFAODuration = false;
                }
            }

            // Each "ShowHidePanel" title flips the panel between hidden and shown, using
            // `m_bIsHide` as the current state.
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("ShowHidePanel"))
            {
                if (!m_bIsHide)
                {
                    // Setting the height to zero as well as hiding the strip makes
                    // `m_ToolStripChart.Height` contribute nothing to the chart height computed
                    // below.
                    m_ToolStripChart.Visible = false;
                    m_ToolStripChart.Height = 0;
                    m_bIsHide = true;
                    m_buttonM.Visible = false;
                    m_buttonD.Visible = false;
                    m_buttonI.Visible = false;
                    m_buttonW.Visible = false;
                    // If the symbol search panel is open, it is closed through its own click
                    // handler, with null sender and args, so that handler's usual closing steps
                    // run.
                    if (IsSymblSrchPanelVisible)
                    {
                        m_ToolStripBtnSymblSrch_Click(null, null);
                    }
                }
                else
                {
                    // Restoring shows the toolbar at a fixed height of 25.
                    // `EnableDisableshortcutButtons` then decides again which of the M/D/I/W
                    // shortcut buttons are shown, since the hide branch turned them all off.
                    m_ToolStripChart.Visible = true;
                    m_ToolStripChart.Height = 25;
                    m_bIsHide = false;
                    EnableDisableshortcutButtons();
                }
                // After either toggle, the page's "Chart" element is resized to fit the new
                // layout. The order matters: the toolbar height above must be set first, because
                // the height formula reads it.
                if (m_objWebBrowserChart != null)
                {
                    try
                    {
                        if (m_objWebBrowserChart.Document != null && m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                        {
                            try
                            {
                                // Width leaves an 8 pixel margin from the form width. For example,
                                // a 900-wide form gives the element a width of "892".
                                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                            }
                            catch (Exception objExcep)
                            {
                                // Width and height are set in separate try blocks, so a failure
                                // setting one is logged and the other is still attempted.
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmSelectChart()", "111111 " + objExcep.Message, (short)3);
                            }
                            try
                            {
                                // Height is the client height minus the toolbar, label and symbol
                                // search heights and 5 pixels. For example, client 600, toolbar
                                // 25, label 20, search 30 gives 600 - (25+20+30+5) = 520. With the
                                // toolbar hidden, the same form gives 545.
                                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                            }
                            catch (Exception objExcep)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmSelectChart()", "222222 " + objExcep.Message, (short)3);
                            }
                        }
                    }
                    catch (Exception objExcep)
                    {
                        // Catches failures while reading `Document` or finding the element. These
                        // are only logged, so the handler continues to the next title test.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "CFrmSelectChart()", "333333 " + objExcep.Message, (short)3);
                    }
                }
            }
            // Near-month chart request. The exchange and instrument come from fields 0 and 1 of
            // `m_strKeyInfo`, not from the title.
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("NearChart"))
            {
                string strNearChart = m_strKeyInfo;
                string[] strArrNearChart = strNearChart.Split('|');
                int iExg = Convert.ToInt32(strArrNearChart[0]);
                int iIns = Convert.ToInt32(strArrNearChart[1]);
                // Instrument 1 is treated as 2, so both 1 and 2 pass the `iIns == 2` test in the
                // `NSE_FO` branch below.
                if (iIns == 1)
                {
                    iIns = 2;
                }
                if ((int)EXCHANGE.NSE_FO == iExg)
                {
                    if (iIns == 2)
                    {
                        // The `NSE_FO` path runs only when `m_bIsNSEFAOPriviledge` is set. Without
                        // it, the near chart request is silently skipped.
                        if (m_bIsNSEFAOPriviledge)
                        {
                            string strKeyInfo = m_strKeyInfo;
                            string strPntrExp = "";
                            int iInstType = 0;
                            ArrayList pNSEIndex = new ArrayList();
                            ArrayList pNSEStock = new ArrayList();
                            string pLink_Scrip = LORVADEX_EXCH_FUTSTK;
                            string pLink_Index = LORVADEX_EXCH_FUTIDX;

                            // Both lookup tables are filled before the scrip code is tested
                            // against them. Stock is checked first, so a code present in both
                            // tables is treated as stock.
                            m_cNSEIndex_GetTable(pLink_Scrip, ref pNSEStock);
                            m_cNSEIndex_GetTable(pLink_Index, ref pNSEIndex);

                            string[] StrArr = strKeyInfo.Split('|');
                            int iSeg = Convert.ToInt32(StrArr[0]);
                            int iIns1 = Convert.ToInt32(StrArr[1]);
                            int iScripCode = Convert.ToInt32(StrArr[2]);
                            string strOptType = "";
                            int iStrickPr = 0;
                            string strInsType = "";
                            // Keys with more than three fields carry an option type in field 3.
                            // When it is not `LORVADEX_EXCH_INST_EQ`, the strike comes from field
                            // 5 and the instrument type from field 6, so such keys need at least
                            // seven fields. Shorter keys default to strike 0 and
                            // `LORVADEX_EXCH_NSE_OPTION_TYPE`.
                            if (StrArr.Length > 3)
                            {
                                strOptType = StrArr[3];
                                if (strOptType != LORVADEX_EXCH_INST_EQ)
                                {
                                    iStrickPr = Convert.ToInt32(StrArr[5]);
                                    strInsType = StrArr[6];
                                }
                                else
                                {
                                    iStrickPr = 0;
                                    strInsType = LORVADEX_EXCH_NSE_OPTION_TYPE;
                                }
                            }
                            else
                            {
                                iStrickPr = 0;
                                strInsType = LORVADEX_EXCH_NSE_OPTION_TYPE;
                            }

                            int IPROC_Func = 0;
                            string strLink = "";
                            // A match in either table picks the link name and forces the
                            // instrument to 2. If the code is in neither table, `strLink` stays
                            // empty and the request below is skipped.
                            if (pNSEStock.Contains(iScripCode))
                            {
                                strLink = LORVADEX_EXCH_FUTSTK;
                                iIns1 = 2;
                            }
                            else if (pNSEIndex.Contains(iScripCode))
                            {
                                strLink = LORVADEX_EXCH_FUTIDX;
                                iIns1 = 2;
                            }

                            // The request is made only for a scrip found in a table, with strike 0
                            // and the default option type. A key that parsed a nonzero strike from
                            // field 5 is skipped.
                            if (iIns1 != 0 && strLink != "" && iStrickPr == 0 && strInsType == LORVADEX_EXCH_NSE_OPTION_TYPE)
                            {
                                m_cNSEIndex_GetScripNameBySegID(iScripCode, strLink, ref strPntrExp);
                                string p_Futstring = LORVADEX_EXCH_INST_FUT;
                                int p_RecordCount = 1;
                                string p_Futexpiry = LORVADEX_EXCH_NSE_EXPIRY_NEAR;
                                string p_Strike = "0";
                                string p_Strikeexpiry = LORVADEX_EXCH_NSE_OPTION_TYPE;
                                // Near, next and far requests differ only in this pointer value
                                // and the expiry constant: 1 with `EXPIRY_NEAR`, 2 with
                                // `EXPIRY_NEXT`, 3 with `EXPIRY_FAR`.
                                int IPROC_Func_For_Pointer = 1;
                                int iExchInst = 0;
                                // `iExchInst` starts at 0 and is filled through `ref`. It stays 0
                                // when no contract is found, and the check below then skips the
                                // chart request.
                                m_cExchIns_GetScripExpCodeFromNSE(iSeg, IPROC_Func_For_Pointer, iIns1, strPntrExp, p_Futstring, p_Futexpiry, strLink, iStrickPr, ref iExchInst);
                                if (iExchInst != 0)
                                {
                                    string strChartName = "";
                                    // The rebuilt key has seven fields:
                                    // segment|instrument|scrip|link|contract code|"0"|option type.
                                    // It replaces the local copy only, so `m_strKeyInfo` is
                                    // unchanged.
                                    strKeyInfo = iSeg + "|" + iIns1 + "|" + iScripCode + "|" + strLink + "|" + iExchInst + "|" + p_Strike + "|" + p_Strikeexpiry;
                                    // The form passes itself and the "CompactChart" tag, so the
                                    // chart data for the chosen contract comes back to this
                                    // window.
                                    m_cAlerts_GetChartDataList(strKeyInfo, strPntrExp, IPROC_Func_For_Pointer, IPROC_Func, p_RecordCount, strChartName, this, "CompactChart");
                                }
                            }
                        }
                    }
                }
                else if ((Int32)EXCHANGE.NSE_CM == iExg)
                {
                    // The `NSE_CM` path needs no privilege flag. It reads segment, instrument,
                    // scrip and a fourth numeric field from the key, so `m_strKeyInfo` must have
                    // at least four fields and field 3 must parse as an integer.
                    string strKeyInfo = "";
                    strKeyInfo = m_strKeyInfo;
                    string[] strKAyKeyInfo = strKeyInfo.Split('|');
                    int iSeg = Convert.ToInt32(strKAyKeyInfo[0]);
                    int iIns1 = Convert.ToInt32(strKAyKeyInfo[1]);
                    int IScripCode = Convert.ToInt32(strKAyKeyInfo[2]);
                    int iStrike = Convert.ToInt32(strKAyKeyInfo[3]);

                    string strPntrExp = "";
                    // The scrip name is looked up from the scrip code and field 3, and is then
                    // passed into the contract lookup together with the fixed "FUTCOM" link.
                    m_cExchange_GetScripNameBySegID(IScripCode, iStrike, ref strPntrExp);
                    int iIPROC_Func_For_Pointer = 1;
                    int iRecordCount = 1;
                    string p_Futexpiry = LORVADEX_EXCH_NSE_EXPIRY_NEAR;
                    string p_Futstring = LORVADEX_EXCH_INST_FUT;
                    string p_Fut_option = "FUTCOM";
                    string p_Strike = "0";
                    string p_Strikeexpiry = LORVADEX_EXCH_NSE_OPTION_TYPE;
                    string strChartName = "";
                    int iExchInst = 0;

                    m_cExchIns_GetScripExpCodeFromNSE(iSeg, iIPROC_Func_For_Pointer, iIns1, strPntrExp, p_Futstring, p_Futexpiry, p_Fut_option, iStrike, ref iExchInst);
                    // The seven-field key is built before the contract check, but it is only used
                    // when `iExchInst` is nonzero.
                    strKeyInfo = iSeg + "|" + iIns1 + "|" + IScripCode + "|" + iStrike + "|" + iExchInst + "|" + p_Strike + "|" + p_Strikeexpiry;
                    if (iExchInst != 0)
                    {
                        int iIPROC_Func = 0;
                        m_cExchange_GetChartDataList(strKeyInfo, strPntrExp, iIPROC_Func_For_Pointer, iIPROC_Func, iRecordCount, strChartName, this, "CompactChart");
                    }
                }
                else if ((int)EXCHANGE.MCXSX == iExg)
                {
                    string strKeyInfo = "";
                    strKeyInfo = m_strKeyInfo;
                    string[] strArrKeyInfo = strKeyInfo.Split('|');
                    // For `MCXSX` the segment is read from field 1, not field 0. A request is made
                    // only when it is 1 and field 3 is exactly "FUTCOM".
                    int iSeg = Convert.ToInt32(strArrKeyInfo[1]);

                    string pFuture = strArrKeyInfo[3];

                    // The record count selects the month here: 1 for near, 2 in the next block and
                    // 3 in the far block. The full `m_strKeyInfo` is passed as is.
                    int p_RecordCount = 1;
                    int iIns1 = 1;
                    if (iSeg == 1 && pFuture == "FUTCOM")
                    {
                        m_cMCXSX_FTD_LookAtTable(strKeyInfo, p_RecordCount, iIns1, this, "CompactChart");
                    }
                }
                else if ((int)EXCHANGE.COMFUT == iExg)
                {
                    string strKeyInfo = m_strKeyInfo;
                    string strPntrExp = "";
                    string[] strArrKeyInfo = strKeyInfo.Split('|');
                    // `COMFUT` keys use field 2 as the exchange and field 3 as the scrip text for
                    // the name lookup. The pointer value 1 marks the near request.
                    int iExch = Convert.ToInt32(strArrKeyInfo[2]);
                    string strScrip = strArrKeyInfo[3];
                    m_cMCX_COMM_GetScripName(iExch, strScrip, ref strPntrExp);
                    int iIPROC_Func_For_Pointer = 1;
                    int iIFuture = 1;
                    m_cCOMM_RequestChartDataFromPriceAlert(strKeyInfo, strPntrExp, iIPROC_Func_For_Pointer, iIFuture, this, "CompactChart");
                }
            }
            // Next-month request. It follows the same per-exchange routing as the near block, but
            // with pointer value 2, `LORVADEX_EXCH_NSE_EXPIRY_NEXT`, and record count 2 for
            // `MCXSX`.
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("NextChart"))
            {
                string strNextChart = m_strKeyInfo;
                string[] strArrNextChart = strNextChart.Split('|');
                int iExg = Convert.ToInt32(strArrNextChart[0]);
                int iIns = Convert.ToInt32(strArrNextChart[1]);
                if (iIns == 1)
                {
                    iIns = 2;
                }
                if ((int)EXCHANGE.NSE_FO == iExg)
                {
                    if (iIns == 2)
                    {
                        if (m_bIsNSEFAOPriviledge)
                        {
                            string strKeyInfo = m_strKeyInfo;
                            string strPntrExp = "";
                            int iInstType = 0;
                            ArrayList pNSEIndex = new ArrayList();
                            ArrayList pNSEStock = new ArrayList();
                            string pLink_Scrip = LORVADEX_EXCH_FUTSTK;
                            string pLink_Index = LORVADEX_EXCH_FUTIDX;

                            m_cNSEIndex_GetTable(pLink_Scrip, ref pNSEStock);
                            m_cNSEIndex_GetTable(pLink_Index, ref pNSEIndex);

                            string[] StrArr = strKeyInfo.Split('|');
                            int iSeg = Convert.ToInt32(StrArr[0]);
                            int iIns1 = Convert.ToInt32(StrArr[1]);
                            int iScripCode = Convert.ToInt32(StrArr[2]);
                            string strOptType = "";
                            int iStrickPr = 0;
                            string strInsType = "";
                            if (StrArr.Length > 3)
                            {
                                strOptType = StrArr[3];
                                if (strOptType != LORVADEX_EXCH_INST_EQ)
                                {
                                    iStrickPr = Convert.ToInt32(StrArr[5]);
                                    strInsType = StrArr[6];
                                }
                                else
                                {
                                    iStrickPr = 0;
                                    strInsType = LORVADEX_EXCH_NSE_OPTION_TYPE;
                                }
                            }
                            else
                            {
                                iStrickPr = 0;
                                strInsType = LORVADEX_EXCH_NSE_OPTION_TYPE;
                            }

                            int IPROC_Func = 0;
                            string strLink = "";
                            if (pNSEStock.Contains(iScripCode))
                            {
                                strLink = LORVADEX_EXCH_FUTSTK;
                                iIns1 = 2;
                            }
                            else if (pNSEIndex.Contains(iScripCode))
                            {
                                strLink = LORVADEX_EXCH_FUTIDX;
                                iIns1 = 2;
                            }

                            if (iIns1 != 0 && strLink != "" && iStrickPr == 0 && strInsType == LORVADEX_EXCH_NSE_OPTION_TYPE)
                            {
                                m_cNSEIndex_GetScripNameBySegID(iScripCode, strLink, ref strPntrExp);
                                string p_Futstring = LORVADEX_EXCH_INST_FUT;
                                int p_RecordCount = 1;
                                string p_Futexpiry = LORVADEX_EXCH_NSE_EXPIRY_NEXT;
                                string p_Strike = "0";
                                string p_Strikeexpiry = LORVADEX_EXCH_NSE_OPTION_TYPE;
                                // Pointer 2 pairs with `EXPIRY_NEXT` in the contract lookup. The
                                // resulting key keeps the same seven-field layout as the near
                                // request.
                                int IPROC_Func_For_Pointer = 2;
                                int iExchInst = 0;
                                m_cExchIns_GetScripExpCodeFromNSE(iSeg, IPROC_Func_For_Pointer, iIns1, strPntrExp, p_Futstring, p_Futexpiry, strLink, iStrickPr, ref iExchInst);
                                if (iExchInst != 0)
                                {
                                    string strChartName = "";
                                    strKeyInfo = iSeg + "|" + iIns1 + "|" + iScripCode + "|" + strLink + "|" + iExchInst + "|" + p_Strike + "|" + p_Strikeexpiry;
                                    m_cAlerts_GetChartDataList(strKeyInfo, strPntrExp, IPROC_Func_For_Pointer, IPROC_Func, p_RecordCount, strChartName, this, "CompactChart");
                                }
                            }
                        }
                    }
                }
                else if ((Int32)EXCHANGE.NSE_CM == iExg)
                {
                    string strKeyInfo = "";
                    strKeyInfo = m_strKeyInfo;
                    string[] strKAyKeyInfo = strKeyInfo.Split('|');
                    int iSeg = Convert.ToInt32(strKAyKeyInfo[0]);
                    int iIns1 = Convert.ToInt32(strKAyKeyInfo[1]);
                    int IScripCode = Convert.ToInt32(strKAyKeyInfo[2]);
                    int iStrike = Convert.ToInt32(strKAyKeyInfo[3]);

                    string strPntrExp = "";
                    m_cExchange_GetScripNameBySegID(IScripCode, iStrike, ref strPntrExp);
                    // `NSE_CM` next-month request: identical to the near path except for pointer 2
                    // and the next expiry constant.
                    int iIPROC_Func_For_Pointer = 2;
                    int iRecordCount = 1;
                    string p_Futexpiry = LORVADEX_EXCH_NSE_EXPIRY_NEXT;
                    string p_Futstring = LORVADEX_EXCH_INST_FUT;
                    string p_Fut_option = "FUTCOM";
                    string p_Strike = "0";
                    string p_Strikeexpiry = LORVADEX_EXCH_NSE_OPTION_TYPE;
                    string strChartName = "";
                    int iExchInst = 0;

                    m_cExchIns_GetScripExpCodeFromNSE(iSeg, iIPROC_Func_For_Pointer, iIns1, strPntrExp, p_Futstring, p_Futexpiry, p_Fut_option, iStrike, ref iExchInst);
                    strKeyInfo = iSeg + "|" + iIns1 + "|" + IScripCode + "|" + iStrike + "|" + iExchInst + "|" + p_Strike + "|" + p_Strikeexpiry;
                    if (iExchInst != 0)
                    {
                        int iIPROC_Func = 0;
                        m_cExchange_GetChartDataList(strKeyInfo, strPntrExp, iIPROC_Func_For_Pointer, iIPROC_Func, iRecordCount, strChartName, this, "CompactChart");
                    }
                }
                else if ((int)EXCHANGE.MCXSX == iExg)
                {
                    string strKeyInfo = "";
                    strKeyInfo = m_strKeyInfo;
                    string[] strArrKeyInfo = strKeyInfo.Split('|');

                    string pFuture = strArrKeyInfo[3];
                    int iSeg = Convert.ToInt32(strArrKeyInfo[1]);

                    // Record count 2 selects the next contract in the `MCXSX` table lookup.
                    int p_RecordCount = 2;
                    int iIns1 = 1;
                    if (iSeg == 1 && pFuture == "FUTCOM")
                    {
                        m_cMCXSX_FTD_LookAtTable(strKeyInfo, p_RecordCount, iIns1, this, "CompactChart");
                    }
                }
                else if ((int)EXCHANGE.COMFUT == iExg)
                {
                    string strKeyInfo = m_strKeyInfo;
                    string strPntrExp = "";
                    string[] strArrKeyInfo = strKeyInfo.Split('|');
                    int iExch = Convert.ToInt32(strArrKeyInfo[2]);
                    string strScrip = strArrKeyInfo[3];
                    m_cMCX_COMM_GetScripName(iExch, strScrip, ref strPntrExp);
                    // `COMFUT` next-month request: pointer value 2, otherwise as in the near
                    // block.
                    int iIPROC_Func_For_Pointer = 2;
                    int iIFuture = 1;
                    m_cCOMM_RequestChartDataFromPriceAlert(strKeyInfo, strPntrExp, iIPROC_Func_For_Pointer, iIFuture, this, "CompactChart");
                }
            }
            // Far-month request, again with the same routing, using pointer value 3,
            // `LORVADEX_EXCH_NSE_EXPIRY_FAR`, and record count 3 for `MCXSX`.
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("FarChart"))
            {
                string strFarChart = m_strKeyInfo;
                string[] strArrFarChart = strFarChart.Split('|');
                int iExg = Convert.ToInt32(strArrFarChart[0]);
                int iIns = Convert.ToInt32(strArrFarChart[1]);
                if (iIns == 1)
                {
                    iIns = 2;
                }
                if ((int)EXCHANGE.NSE_FO == iExg)
                {
                    if (iIns == 2)
                    {
                        if (m_bIsNSEFAOPriviledge)
                        {
                            string strKeyInfo = m_strKeyInfo;
                            string strPntrExp = "";
                            int iInstType = 0;
                            ArrayList pNSEIndex = new ArrayList();
                            ArrayList pNSEStock = new ArrayList();
                            string pLink_Scrip = LORVADEX_EXCH_FUTSTK;
                            string pLink_Index = LORVADEX_EXCH_FUTIDX;

                            m_cNSEIndex_GetTable(pLink_Scrip, ref pNSEStock);
                            m_cNSEIndex_GetTable(pLink_Index, ref pNSEIndex);

                            string[] StrArr = strKeyInfo.Split('|');
                            int iSeg = Convert.ToInt32(StrArr[0]);
                            int iIns1 = Convert.ToInt32(StrArr[1]);
                            int iScripCode = Convert.ToInt32(StrArr[2]);
                            string strOptType = "";
                            int iStrickPr = 0;
                            string strInsType = "";
                            if (StrArr.Length > 3)
                            {
                                strOptType = StrArr[3];
                                if (strOptType != LORVADEX_EXCH_INST_EQ)
                                {
                                    iStrickPr = Convert.ToInt32(StrArr[5]);
                                    strInsType = StrArr[6];
                                }
                                else
                                {
                                    iStrickPr = 0;
                                    strInsType = LORVADEX_EXCH_NSE_OPTION_TYPE;
                                }
                            }
                            else
                            {
                                iStrickPr = 0;
                                strInsType = LORVADEX_EXCH_NSE_OPTION_TYPE;
                            }

                            int IPROC_Func = 0;
                            string strLink = "";
                            if (pNSEStock.Contains(iScripCode))
                            {
                                strLink = LORVADEX_EXCH_FUTSTK;
                                iIns1 = 2;
                            }
                            else if (pNSEIndex.Contains(iScripCode))
                            {
                                strLink = LORVADEX_EXCH_FUTIDX;
                                iIns1 = 2;
                            }

                            if (iIns1 != 0 && strLink != "" && iStrickPr == 0 && strInsType == LORVADEX_EXCH_NSE_OPTION_TYPE)
                            {
                                m_cNSEIndex_GetScripNameBySegID(iScripCode, strLink, ref strPntrExp);
                                string p_Futstring = LORVADEX_EXCH_INST_FUT;
                                int p_RecordCount = 1;
                                string p_Futexpiry = LORVADEX_EXCH_NSE_EXPIRY_FAR;
                                string p_Strike = "0";
                                string p_Strikeexpiry = LORVADEX_EXCH_NSE_OPTION_TYPE;
                                // Pointer 3 pairs with `EXPIRY_FAR`. As in the other blocks, a
                                // zero `iExchInst` ends the request silently.
                                int IPROC_Func_For_Pointer = 3;
                                int iExchInst = 0;
                                m_cExchIns_GetScripExpCodeFromNSE(iSeg, IPROC_Func_For_Pointer, iIns1, strPntrExp, p_Futstring, p_Futexpiry, strLink, iStrickPr, ref iExchInst);
                                if (iExchInst != 0)
                                {
                                    string strChartName = "";
                                    strKeyInfo = iSeg + "|" + iIns1 + "|" + iScripCode + "|" + strLink + "|" + iExchInst + "|" + p_Strike + "|" + p_Strikeexpiry;
                                    m_cAlerts_GetChartDataList(strKeyInfo, strPntrExp, IPROC_Func_For_Pointer, IPROC_Func, p_RecordCount, strChartName, this, "CompactChart");
                                }
                            }
                        }
                    }
                }
                else if ((Int32)EXCHANGE.NSE_CM == iExg)
                {
                    string strKeyInfo = "";
                    strKeyInfo = m_strKeyInfo;
                    string[] strKAyKeyInfo = strKeyInfo.Split('|');
                    int iSeg = Convert.ToInt32(strKAyKeyInfo[0]);
                    int iIns1 = Convert.ToInt32(strKAyKeyInfo[1]);
                    int IScripCode = Convert.ToInt32(strKAyKeyInfo[2]);
                    int iStrike = Convert.ToInt32(strKAyKeyInfo[3]);

                    string strPntrExp = "";
                    m_cExchange_GetScripNameBySegID(IScripCode, iStrike, ref strPntrExp);
                    // `NSE_CM` far-month request with pointer 3 and the far expiry constant.
                    int iIPROC_Func_For_Pointer = 3;
                    int iRecordCount = 1;
                    string p_Futexpiry = LORVADEX_EXCH_NSE_EXPIRY_FAR;
                    string p_Futstring = LORVADEX_EXCH_INST_FUT;
                    string p_Fut_option = "FUTCOM";
                    string p_Strike = "0";
                    string p_Strikeexpiry = LORVADEX_EXCH_NSE_OPTION_TYPE;
                    string strChartName = "";
                    int iExchInst = 0;

                    m_cExchIns_GetScripExpCodeFromNSE(iSeg, iIPROC_Func_For_Pointer, iIns1, strPntrExp, p_Futstring, p_Futexpiry, p_Fut_option, iStrike, ref iExchInst);
                    strKeyInfo = iSeg + "|" + iIns1 + "|" + IScripCode + "|" + iStrike + "|" + iExchInst + "|" + p_Strike + "|" + p_Strikeexpiry;
                    if (iExchInst != 0)
                    {
                        int iIPROC_Func = 0;
                        m_cExchange_GetChartDataList(strKeyInfo, strPntrExp, iIPROC_Func_For_Pointer, iIPROC_Func, iRecordCount, strChartName, this, "CompactChart");
                    }
                }
                else if ((int)EXCHANGE.MCXSX == iExg)
                {
                    string strKeyInfo = m_strKeyInfo;
                    string[] strArrKeyInfo = strKeyInfo.Split('|');

                    string pFuture = strArrKeyInfo[3];
                    int iSeg = Convert.ToInt32(strArrKeyInfo[1]);

                    // Record count 3 selects the far contract in the `MCXSX` table lookup.
                    int p_RecordCount = 3;
                    int iIns1 = 1;
                    if (iSeg == 1 && pFuture == "FUTCOM")
                    {
                        m_cMCXSX_FTD_LookAtTable(strKeyInfo, p_RecordCount, iIns1, this, "CompactChart");
                    }
                }
                else if ((int)EXCHANGE.COMFUT == iExg)
                {
                    string strKeyInfo = m_strKeyInfo;
                    string strPntrExp = "";
                    string[] strArrKeyInfo = strKeyInfo.Split('|');
                    int iExch = Convert.ToInt32(strArrKeyInfo[2]);
                    string strScrip = strArrKeyInfo[3];
                    m_cMCX_COMM_GetScripName(iExch, strScrip, ref strPntrExp);
                    // `COMFUT` far-month request with pointer value 3.
                    int iIPROC_Func_For_Pointer = 3;
                    int iIFuture = 1;
                    m_cCOMM_RequestChartDataFromPriceAlert(strKeyInfo, strPntrExp, iIPROC_Func_For_Pointer, iIFuture, this, "CompactChart");
                }
            }
            // The cash chart request requires both the "CashChart" title and
            // `m_bIsNSEEQPriviledge`. It acts only when instrument field 1 of `m_strKeyInfo` is 2.
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("CashChart") && m_bIsNSEEQPriviledge)
            {
                string strKeyInfo = m_strKeyInfo;
                string strPntrExp = "";
                string pLink = "";
                int iIns = 0;

                ArrayList pNSEIndex = new ArrayList();
                ArrayList pNSEStock = new ArrayList();
                string pLink_Scrip = LORVADEX_EXCH_FUTSTK;
                string pLink_Index = LORVADEX_EXCH_FUTIDX;

                m_cNSEIndex_GetTable(pLink_Scrip, ref pNSEStock);
                m_cNSEIndex_GetTable(pLink_Index, ref pNSEIndex);

                string[] StrArr = strKeyInfo.Split('|');
                int iSeg = Convert.ToInt32(StrArr[0]);
                int iIns1 = Convert.ToInt32(StrArr[1]);
                int iScripCode = Convert.ToInt32(StrArr[2]);

                // The futures stock and index tables decide which equity table to use. Stock maps
                // to `LORVADEX_EXCH_NSE_EQ_TABLE_SCRIP` with `iIns` 1, index maps to
                // `LORVADEX_EXCH_NSE_EQ_TABLE_SCRIP_INDEX` with `iIns` 2. A code in neither table
                // leaves the link empty and `iIns` at 0.
                if (iIns1 == 2)
                {
                    if (pNSEStock.Contains(iScripCode))
                    {
                        pLink = LORVADEX_EXCH_NSE_EQ_TABLE_SCRIP;
                        iIns = 1;
                    }
                    else if (pNSEIndex.Contains(iScripCode))
                    {
                        pLink = LORVADEX_EXCH_NSE_EQ_TABLE_SCRIP_INDEX;
                        iIns = 2;
                    }

                    string strInstType = LORVADEX_EXCH_INST_EQ;
                    int iIPROC_Func = 0;
                    string pStr_InstType = LORVADEX_EXCH_INST_EQUITY;
                    string pN_InstType = "N";
                    int pExchInst = 0;
                    string pOptionType = "";
                    int pStrikePrice = 0;
                    string pInstType = "";

                    // Same option field parsing as in the futures blocks: a non-equity option type
                    // needs fields 5 and 6, otherwise strike 0 and the default option type are
                    // used.
                    if (StrArr.Length > 3)
                    {
                        pOptionType = StrArr[3];
                        if (pOptionType != LORVADEX_EXCH_INST_EQ)
                        {
                            pStrikePrice = Convert.ToInt32(StrArr[5]);
                            pInstType = StrArr[6];
                        }
                        else
                        {
                            pStrikePrice = 0;
                            pInstType = LORVADEX_EXCH_NSE_OPTION_TYPE;
                        }
                    }
                    else
                    {
                        pStrikePrice = 0;
                        pInstType = LORVADEX_EXCH_NSE_OPTION_TYPE;
                    }

                    // `iIns1` is already known to be 2 and `pStr_InstType` holds a constant, so in
                    // practice this test depends on the strike being 0 and the instrument type
                    // equalling `LORVADEX_EXCH_NSE_OPTION_TYPE`.
                    if (iIns1 != 0 && pStr_InstType != "" && pStrikePrice == 0 && pInstType == LORVADEX_EXCH_NSE_OPTION_TYPE)
                    {
                        m_cNSEEQ_GetScripNameBySegID(iScripCode, pLink, strInstType, ref strPntrExp);
                        // The instrument is switched to 1 for the cash request. The new key has
                        // five fields: segment|1|scrip|`LORVADEX_EXCH_INST_EQ`|"N".
                        iIns1 = 1;
                        string strChartName = "";

                        strKeyInfo = iSeg + "|" + iIns1 + "|" + iScripCode + "|" + strInstType + "|" + pN_InstType;
                        // The values passed here are `iIPROC_Func` (0), the table choice `iIns`,
                        // and `pExchInst` (0), in the positions the futures requests use for
                        // pointer, function and record count.
                        m_cAlerts_GetChartDataList(strKeyInfo, strPntrExp, iIPROC_Func, iIns, pExchInst, strChartName, this, "CompactChart");
                    }
                }
            }
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("PriceAlert"))
            {
                // A price alert title is split on '#' after leading '=' characters are removed.
                // Field 2 holds "type=value", and the text before its first '=' is the price type.
                string strPriceAlert = m_objWebBrowserChart.DocumentTitle.Trim().TrimStart('=');
                string[] strArrPriceAlert = strPriceAlert.Split('#');
                string strTagName = m_strKeyInfo;
                string[] strArrTagName = strTagName.Split('|');
                string strPriceValue = strArrPriceAlert[2];
                string strPriceType = strPriceValue.Substring(0, strPriceValue.IndexOf('='));
                if (strPriceType == "3")
                {
                    // For type "3" the value after the '=' is kept. Example: "3=123.45" has length
                    // 8 and '=' at index 1, so `Substring(2, 6)` gives "123.45". This arithmetic
                    // assumes a one-character type before the '='.
                    strPriceValue = strPriceValue.Substring(strPriceValue.IndexOf('=') + 1, strPriceValue.Length - 2);
                }
                // The link is made only when field 0 is exactly "PriceAlert" and the type is "3".
                // The substring test above would also match other titles that merely contain
                // "PriceAlert".
                if (strArrPriceAlert[0] == "PriceAlert" && strPriceType == "3")
                {
                    if (m_objCallBackOnLinking != null)
                    {
                        // Leading and trailing '|' are trimmed from the key before it is handed
                        // on.
                        strTagName = strTagName.Trim('|');
                        // The clicked price is stored in static fields of `CFrmCreateAlerts`
                        // before the linking callback is invoked with the key and `m_nMsgCode`.
                        // Nothing happens when no callback is registered.
                        TickerPlant_UI.CFrmCreateAlerts.m_bIsChartClick = true;
                        TickerPlant_UI.CFrmCreateAlerts.m_strPriceValue = strPriceValue;
                        int iLinkFrom = m_nMsgCode;
                        m_objCallBackOnLinking(strTagName, iLinkFrom);
                    }
                }
            }

            // The outer test matches any title containing "min" or "max", but only an exact "max"
            // or "min" title changes the window state.
            if (m_objWebBrowserChart.DocumentTitle.Trim().Contains("min") ||
                m_objWebBrowserChart.DocumentTitle.Trim().Contains("max"))
            {
                string strTemp = m_objWebBrowserChart.DocumentTitle.Trim();
                if (strTemp == "max")
                {
                    // The first "max" clears the minimised flag and lets `m_objCallBackOnMax`
                    // enlarge the form. A second "max" puts back the size and location held in
                    // `m_objRestoreSize` and `m_objLocation`, so "max" acts as a toggle.
                    if (!m_bMaximize)
                    {
                        if (m_bMinimize)
                        {
                            m_bMinimize = false;
                        }
                        m_bMaximize = true;
                        m_objCallBackOnMax(this);
                    }
                    else
                    {
                        //Restore the size and location.
                        Size = m_objRestoreSize;
                        Location = m_objLocation;
                        m_bMaximize = false;
                    }
                }
                else if (strTemp == "min")
                {
                    // "min" always minimises the form and clears the maximised flag. A later "max"
                    // therefore takes the maximise path, not the restore path.
                    if (!m_bMinimize)
                    {
                        m_bMinimize = true;
                    }
                    m_bMaximize = false;
                    WindowState = System.Windows.Forms.FormWindowState.Minimized;
                }
            }
            // A semicolon-separated title carries a new chart's details. This test uses the
            // untrimmed title, while the split below uses the trimmed one.
            if (m_objWebBrowserChart.DocumentTitle.Contains(";"))
            {
                string strKeyInfo = m_objWebBrowserChart.DocumentTitle.Trim();
                if (strKeyInfo.Contains("---"))
                {
                    // Each "---" in the title is turned into a backslash before splitting.
                    strKeyInfo = strKeyInfo.Replace("---", "\\");
                }
                string[] arrKeyInfo = strKeyInfo.Split(';');

                // Field 2 is the chart key, which is itself '|'-separated with segment code and
                // instrument type first. Field 3 is the display name.
                string strTitle = arrKeyInfo[2];
                string strSeriescode = strTitle.Substring(0, 4) + strTitle.Substring(6);

                string[] strArrTitle = strTitle.Split('|');
                int iExchangeSegmentCode = Convert.ToInt32(strArrTitle[0]);
                int iInstType = Convert.ToInt32(strArrTitle[1]);

                string[] strOldTitle = m_strChartKey.Split('|');

                string strChartName = "";
                // Name clean-up depends on the key. Segment 4, instrument 1 with fewer than six
                // key fields drops `LORVADEX_EXCH_INST_EQ` from the name. Segment 3, instrument 1
                // with "S&P" in the name drops "0 B". All other names are used unchanged.
                if (strTitle.Split('|').Length < 6 && iExchangeSegmentCode == 4 && iInstType == 1)
                {
                    strChartName = arrKeyInfo[3];
                    strChartName = strChartName.Replace(LORVADEX_EXCH_INST_EQ, "");
                }
                else if (arrKeyInfo[3].ToString().Contains("S&P") && iExchangeSegmentCode == 3 && iInstType == 1)
                {
                    strChartName = arrKeyInfo[3];
                    strChartName = strChartName.Replace("0 B", "");
                }
                else
                {
                    strChartName = arrKeyInfo[3];
                }

                // The window is switched to a new chart only when the key differs from both the
                // current key and `m_strChartKeynormalChart`. Repeating the same title skips this
                // block but still runs the updates after it.
                if (m_strChartKey != strTitle && m_strChartKeynormalChart != strTitle)
                {
                    string[] strArryWinName = new string[1];
                    strArryWinName[0] = (string)m_strKeyInfo;
                    if (m_strChartKey != "")
                    {
                        // The previous chart's key is taken from `m_strChartKeynormalChart` when
                        // that is set, otherwise from `m_strChartKey`. Its field 2 is read as the
                        // load type, so that key needs at least three fields.
                        if (m_strChartKeynormalChart == "")
                        {
                            strOldTitle = m_strChartKey.Split('|');
                        }
                        else
                        {
                            strOldTitle = m_strChartKeynormalChart.Split('|');
                        }
                        int iLoadType = Convert.ToInt32(strOldTitle[2]);
                        // Load types 0, 3 and 4 notify the previous-chart callback, and type 1 the
                        // next-chart callback, each with a one-element array holding
                        // `m_strKeyInfo`. Other types notify neither.
                        if (iLoadType == 0 || iLoadType == 3 || iLoadType == 4)
                        {
                            if (m_callBackPrevChart != null)
                            {
                                m_callBackPrevChart(strArryWinName, 1);
                            }
                        }
                        else if (iLoadType == 1 && m_callBackNextChart != null)
                        {
                            m_callBackNextChart(strArryWinName, 1);
                        }
                        // The old `m_strKeyInfo` entry is dropped from `m_objChartHashTable` when
                        // a previous chart existed. The first chart loaded into the window skips
                        // this cleanup.
                        if (m_objChartHashTable.Contains(m_strKeyInfo))
                        {
                            m_objChartHashTable.Remove(m_strKeyInfo);
                        }
                    }
                    // The menu callback is notified of the new key and name. The name becomes the
                    // form caption only when `IsTitleVisible` is set, but it is always stored in
                    // `Tag`.
                    m_objPreSelectedMenuOption(this, strTitle, strChartName);
                    if (IsTitleVisible)
                        this.Text = strChartName;
                    this.Tag = strChartName;
                    CCommonFunctions.SetProcessWorkingSetToMinMemory();
                    // The form handle is passed to the page's "Chart" element through
                    // `setWindowHandler`. This assumes the document and element exist at this
                    // point.
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", new object[] { GetHandle });
                }
                // These updates run for every semicolon title. They store the key, show the
                // continuous data button only for near-month contracts, and clear
                // `m_strChartKeynormalChart` so the next comparison uses `m_strChartKey` alone.
                m_strChartKey = strTitle;
                m_toolStripButtonContinuousData.Visible = IsNearMonthContract(strTitle);
                EnableDisableshortcutButtons();
                m_strChartKeynormalChart = "";
                // Field 18 gives the contract type, so the title must have at least nineteen
                // semicolon fields.
                m_nContractType = Convert.ToInt32(arrKeyInfo[18]);
                // A newly loaded chart always starts with custom timings off, and the toolbar
                // button image and tooltip are reset to match.
                UseChartCustomTimings = false;
                m_ToolStripButtonUseChartCustomTimings.Image = global::VelviNor.Properties.Resources.ChartTimings_False;
                m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Apply Chart Time Settings";
            }
            // The drag state is read from the page's "Chart" element. Any failure, such as a
            // missing document or element, is swallowed and leaves the state false.
            bool bDragState = false;
            try
            {
                if (m_objWebBrowserChart != null)
                {
                    bDragState = Convert.ToBoolean(m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getDragState"));
                }
            }
            catch (Exception)
            {

            }
            // When the page reports a drag, or `IsTitleChngSelChrt` is set, linking is run with
            // the current chart key. If both are true, linking runs twice.
            if (bDragState) // while dropping linking must happen
            {
                CallLoadChartForLinking(m_strChartKey);
            }
            if (IsTitleChngSelChrt)
            {
                CallLoadChartForLinking(m_strChartKey);
                // The flag is cleared after use, so only the next title change after it is set
                // triggers this extra linking.
                IsTitleChngSelChrt = false;
            }
        }

        #endregion
    }
}
