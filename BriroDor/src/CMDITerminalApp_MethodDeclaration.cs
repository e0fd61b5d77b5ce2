/*
 * Event handlers on the terminal's main form that load scrips into market watch windows and open
 * charts from symbol search. The predefined market watch handler matches a chosen list name
 * against the BSE, NSE and MCX index lists or a fixed futures label, then builds a portfolio
 * query. It searches with PredefinedPortFolioSearch and hands the matches to ProcessPortfolioInfo.
 * The option handler builds one NSE F&O touchline key per strike of an expiry and adds each new
 * one, subject to a 600-row cap and the shared broadcast limit (m_objControlBCastMonitor,
 * m_nBCastSentForMarketWatch, m_nMaxBCastLimitFoMarketwatch). The three chart handlers split an
 * "@@flag:contract" suffix off the key, resolve it with ProcessChartKey and open it on the form
 * unless that key is already shown, then record its symbol text in m_objChartInfoHashTable.
 * Helpers signal failure by returning -1, and every handler catches exceptions and logs them.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using VelviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region eventAddPredefinedMktWatch

        /// <summary>
        /// To add predefined Portfolio in Unique and NSE FUTVOL in Normal Symbology.
        /// </summary>
        /// <param name="f_strKey"></param>
        /// <param name="f_strSymbolText"></param>
        private void f_objfrmMarketWatch_m_eventAddPredefinedMktWatch(string f_strKey, string f_strSymbolText, Object f_objMarketWatch)
        {
            // Turns a predefined list name chosen in a market watch into that list's scrips and
            // loads them into the window. Index names are tried against the NSE list first, then
            // BSE, then MCX; the fixed NSE and MCX futures labels are tried after those. A name
            // that matches none of these falls through with no change to the window and nothing
            // logged.
            try
            {
                // One list per exchange, filled below with that exchange's equity index names so
                // the chosen name can be looked up in each.
                ArrayList alBSE = new ArrayList();
                ArrayList alNSE = new ArrayList();
                ArrayList alMCXSE = new ArrayList();
                // Working copy of the chosen name; it may be trimmed of an exchange suffix before
                // the lookups.
                String strIndexName = f_strSymbolText;


                // The caller passes the window as an object; if it is not a CfrmMarketWatch this
                // cast throws, and the catch at the end logs it.
                CfrmMarketWatch objMarketWatch = (CfrmMarketWatch)f_objMarketWatch;
                // Only the row selection of this list view is read, to decide whether the matched
                // scrips are reversed before loading.
                ListView objMktWatchListView = objMarketWatch.MarketWatchListView;

                // Strips everything from the first '#' onward. For example, "NIFTY 50#.NSE" has
                // '#' at index 8 and length 13, so Remove(8, 5) leaves "NIFTY 50". Names without
                // one of these three suffixes are used unchanged.
                if (strIndexName.EndsWith("#.BSE") || strIndexName.EndsWith("#.NSE") || strIndexName.EndsWith("#.SX"))
                {
                    strIndexName = strIndexName.Remove(strIndexName.IndexOf("#"), (strIndexName.Length) - (strIndexName.IndexOf("#")));
                }
                // All three index lists must load before any matching starts; a -1 from any lookup
                // logs and abandons the whole request, so no list is matched against a partial set
                // of names.
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(alBSE))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "m_objNSEDataInfo.GetNSEEQAllSortedList() Failed .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                    return;
                }
                if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(alNSE))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "m_objNSEDataInfo.GetNSEEQAllSortedList() Failed .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                    return;
                }
                if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(alMCXSE))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "m_objNSEDataInfo.GetNSEEQAllSortedList() Failed .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                    return;
                }
                // NSE is checked first, so a name present in more than one exchange's index list
                // is always resolved as an NSE index.
                if (alNSE.Contains(strIndexName))
                {
                    CTickerPlantNSEEQIndexMasterInfo objNSEEQIndexMasterRecord = new CTickerPlantNSEEQIndexMasterInfo();
                    CTickerPlantPortFolioInfo objPortFolioValues = new CTickerPlantPortFolioInfo();
                    ArrayList alPredefinedPortfolios = new ArrayList();
                    // The index master record supplies the FT code that identifies the index in
                    // the portfolio query; without it the handler logs and stops.
                    if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(strIndexName, ref objNSEEQIndexMasterRecord))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "GetNSEIndexMasterRecord() Failed .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    // The query is keyed by segment NSEEQ, instrument type INDEX and the index FT
                    // code; PredefinedPortFolioSearch fills alPredefinedPortfolios with the
                    // matching scrips.
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentIdentifier.NSEEQ;
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.INDEX;
                    //FT-Compatibility: Need to send Index FTCode    
                    objPortFolioValues.m_nIndexFTCode = objNSEEQIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode;
                    if (-1 == PredefinedPortFolioSearch(objPortFolioValues, ref alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "PredefinedPortFolioSearch() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    // When a row is selected the matched list is reversed before loading. For
                    // example, [A, B, C] gives i = 3 → C, i = 2 → B, i = 1 → A, producing [C, B,
                    // A]. With no selection the search order is kept.
                    if (objMktWatchListView.SelectedIndices.Count > 0)
                    {
                        ArrayList alReversedPortfolios = new ArrayList();
                        for (int i = alPredefinedPortfolios.Count; i > 0; i--)
                        {
                            alReversedPortfolios.Add(alPredefinedPortfolios[i - 1]);
                        }
                        alPredefinedPortfolios = alReversedPortfolios;
                    }
                    // Both flags are set before ProcessPortfolioInfo is called, so they are
                    // already in place while it loads the list into the window.
                    m_nMarketWatch = 1;
                    objMarketWatch.m_bPortfolioChanged = true;
                    if (-1 == ProcessPortfolioInfo(objMarketWatch, alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "ProcessPortfolioInfo() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                }
                else if (alBSE.Contains(strIndexName))
                {
                    ArrayList alPredefinedPortfolios = new ArrayList();
                    CTickerPlantPortFolioInfo objPortFolioValues = new CTickerPlantPortFolioInfo();
                    CTerminalGarnoTecMasterInfo objBSEEQIndexMasterRecord = new CTerminalGarnoTecMasterInfo();
                    if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(strIndexName, ref objBSEEQIndexMasterRecord))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "GetBSEEQIndexMasterRecord() Failed .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentIdentifier.BSEEQ;
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.INDEX;
                    //FT-Compatibility: Need to send Index FTCode    
                    objPortFolioValues.m_nIndexFTCode = objBSEEQIndexMasterRecord.m_objTerminalGarnoTecMaster.m_nFTCode;
                    if (-1 == PredefinedPortFolioSearch(objPortFolioValues, ref alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "PredefinedPortFolioSearch() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    if (objMktWatchListView.SelectedIndices.Count > 0)
                    {
                        ArrayList alReversedPortfolios = new ArrayList();
                        for (int i = alPredefinedPortfolios.Count; i > 0; i--)
                        {
                            alReversedPortfolios.Add(alPredefinedPortfolios[i - 1]);
                        }
                        alPredefinedPortfolios = alReversedPortfolios;
                    }
                    m_nMarketWatch = 1;
                    objMarketWatch.m_bPortfolioChanged = true;
                    if (-1 == ProcessPortfolioInfo(objMarketWatch, alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "ProcessPortfolioInfo() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                }
                else if (alMCXSE.Contains(strIndexName))
                {
                    CTickerPlantMCXSEEQIndexMasterInfo objMCXSEEQIndexMasterRecord = new CTickerPlantMCXSEEQIndexMasterInfo();
                    CTickerPlantPortFolioInfo objPortFolioValues = new CTickerPlantPortFolioInfo();
                    ArrayList alPredefinedPortfolios = new ArrayList();
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(strIndexName, ref objMCXSEEQIndexMasterRecord))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "GetMCXSEIndexMasterRecord() Failed .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentIdentifier.MCXSECUR;
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.OPTIONS;
                    //FT-Compatibility: Need to send Index FTCode    
                    objPortFolioValues.m_nIndexFTCode = objMCXSEEQIndexMasterRecord.m_objIndexMasterRecord.m_nFTCode;
                    if (-1 == PredefinedPortFolioSearch(objPortFolioValues, ref alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "PredefinedPortFolioSearch() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    if (objMktWatchListView.SelectedIndices.Count > 0)
                    {
                        ArrayList alReversedPortfolios = new ArrayList();
                        for (int i = alPredefinedPortfolios.Count; i > 0; i--)
                        {
                            alReversedPortfolios.Add(alPredefinedPortfolios[i - 1]);
                        }
                        alPredefinedPortfolios = alReversedPortfolios;
                    }
                    m_nMarketWatch = 1;
                    objMarketWatch.m_bPortfolioChanged = true;
                    if (-1 == ProcessPortfolioInfo(objMarketWatch, alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddMktWatchUniqueSymbol()", "ProcessPortfolioInfo() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                }
                else if (strIndexName == "NSE FUT NEAR" || strIndexName == "NSE FUT NEXT" || strIndexName == "NSE FUT FAR")
                {
                    ArrayList alPredefinedPortfolios = new ArrayList();
                    CTickerPlantPortFolioInfo objPortFolioValues = new CTickerPlantPortFolioInfo();
                    objPortFolioValues.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentIdentifier.NSEEQ;
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.FUTURES;
                    // The label is one of three literal strings, so exactly one of these tests
                    // matches. For example, "NSE FUT NEXT" sets NEXTMONTH.
                    if (strIndexName.Contains("NEAR"))
                        objPortFolioValues.m_nContractType = (int)(CCommonConstants.ContractType.NEARMONTH);
                    else if (strIndexName.Contains("NEXT"))
                        objPortFolioValues.m_nContractType = (int)(CCommonConstants.ContractType.NEXTMONTH);
                    else if (strIndexName.Contains("FAR"))
                        objPortFolioValues.m_nContractType = (int)(CCommonConstants.ContractType.FARMONTH);

                    // m_bStartWith is set only for the two futures-label queries; the index
                    // queries above leave it at its default.
                    objPortFolioValues.m_bStartWith = true;               
                    if (-1 == PredefinedPortFolioSearch(objPortFolioValues, ref alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    if (objMktWatchListView.SelectedIndices.Count > 0)
                    {
                        ArrayList alReversedPortfolios = new ArrayList();
                        for (int i = alPredefinedPortfolios.Count; i > 0; i--)
                        {
                            alReversedPortfolios.Add(alPredefinedPortfolios[i - 1]);
                        }
                        alPredefinedPortfolios = alReversedPortfolios;
                    }
                    m_nMarketWatch = 1;
                    objMarketWatch.m_bPortfolioChanged = true;
                    if (-1 == ProcessPortfolioInfo(objMarketWatch, alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }

                }
                else if (strIndexName == "MCX FUT NEAR" || strIndexName == "MCX FUT NEXT" || strIndexName == "MCX FUT FAR")
                {
                    ArrayList alPredefinedPortfolios = new ArrayList();
                    CTickerPlantPortFolioInfo objPortFolioValues = new CTickerPlantPortFolioInfo();
                    objPortFolioValues.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentIdentifier.MCXSECUR;
                    objPortFolioValues.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.FUTURES_SPECIAL;
                    if (strIndexName.Contains("NEAR"))
                        objPortFolioValues.m_nContractType = (int)(CCommonConstants.ContractType.NEARMONTH);
                    else if (strIndexName.Contains("NEXT"))
                        objPortFolioValues.m_nContractType = (int)(CCommonConstants.ContractType.NEXTMONTH);
                    else if (strIndexName.Contains("FAR"))
                        objPortFolioValues.m_nContractType = (int)(CCommonConstants.ContractType.FARMONTH);

                    objPortFolioValues.m_bStartWith = true;
                    if (-1 == PredefinedPortFolioSearch(objPortFolioValues, ref alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "PredefinedPortFolioSearch() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    if (objMktWatchListView.SelectedIndices.Count > 0)
                    {
                        ArrayList alReversedPortfolios = new ArrayList();
                        for (int i = alPredefinedPortfolios.Count; i > 0; i--)
                        {
                            alReversedPortfolios.Add(alPredefinedPortfolios[i - 1]);
                        }
                        alPredefinedPortfolios = alReversedPortfolios;
                    }
                    m_nMarketWatch = 1;
                    objMarketWatch.m_bPortfolioChanged = true;
                    if (-1 == ProcessPortfolioInfo(objMarketWatch, alPredefinedPortfolios))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "ProcessPortfolioInfo() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad cast or a failure inside the helpers, is logged
                // with its message only. Scrips already added before the failure stay in the
                // window.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventAddPredefinedMktWatch()", ex.Message, CErrorLog.enumERROR_TYPE.MISC_ERROR);
            }
        }
        #endregion

        #region f_objfrmMarketWatch_m_eventProcessContractTypeAndGetKeyForUniqueSymbol
        /// <summary>
        /// Forwards the contract type and key to
        /// ProcessContractTypeAndGenerateKeForUniqueSymbology, which rewrites f_strKey in place
        /// through the ref parameter. If it throws, the exception is logged and the caller keeps
        /// whatever value f_strKey held at that moment.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventProcessContractTypeAndGetKeyForUniqueSymbol(int f_nContractType, ref string f_strKey)
        {
            try
            {
                ProcessContractTypeAndGenerateKeForUniqueSymbology(f_nContractType, ref f_strKey);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventProcessContractTypeAndGetKeyForUniqueSymbol()", ex.Message, CErrorLog.enumERROR_TYPE.MISC_ERROR);
            }
        }
        #endregion

        #region f_objfrmMarketWatch_m_eventAddOptionScripInSymbolSearch
        /// <summary>
        /// Adds every strike of one NSE F&amp;O option series to a market watch, in sorted order.
        /// f_strKey is pipe-separated: field 0 is the segment, 1 the instrument type, 2 the FT code
        /// and 4 the expiry. f_nMsgType picks the stock or index option instrument, and
        /// f_strOptionType selects the option side.
        /// </summary>
        private void f_objfrmMarketWatch_m_eventAddOptionScripInSymbolSearch(string f_strKey, int f_nMsgType, int f_nContractType, string f_strOptionType, string f_strSymbol, Object f_objMarketWatch)
        {
            try
            {
            // Convert.ToInt32 throws on a non-numeric field, and indexing throws if the key has
            // too few fields; either way the outer catch logs it and nothing is added.
            string[] strKeyArr = f_strKey.Split(new char[] { '|' });
            int nSegmentID = Convert.ToInt32(strKeyArr[0]);
            int nInstrumentType = Convert.ToInt32(strKeyArr[1]);
            int nFTCode = Convert.ToInt32(strKeyArr[2]);
            CfrmMarketWatch objMarketWatch = (CfrmMarketWatch)f_objMarketWatch;

            int nStrikePrice = 0;
            int nExpiryDate = 0;
            String strInstrumentType = "";
            // The sizes match the request fields allocated further down (7 and 3 bytes). Both
            // arrays are replaced by Encoding.ASCII.GetBytes results before use.
            byte[] btInstrument = new byte[7];
            byte[] btOptionType = new byte[3];
            ArrayList alOptionSymbols = new ArrayList();
            ArrayList alFilteredOptionSymbols = new ArrayList();

            // Market type byte 'N' is written into every profile request built in the loop.
            byte cMarket = Convert.ToByte('N');
            String strKey = "";
            ///For Symbol Search for Sensex\Nifty Option scrips
            if (nSegmentID == (int)CCommonConstants.SegmentIdentifier.NSEFNO)
            {
                // Only instrument type 2 in segment NSEFNO is handled; any other segment or type
                // returns without adding anything or logging.
                if (2 == nInstrumentType)
                {
                    // 1 selects OPTSTK and 2 selects OPTIDX; any other value leaves
                    // strInstrumentType empty, so btInstrument becomes a zero-length array.
                    if (1 == f_nMsgType)
                    {
                        strInstrumentType = "OPTSTK";
                    }

                    else if (2 == f_nMsgType)
                    {
                        strInstrumentType = "OPTIDX";
                    }
                    btInstrument = Encoding.ASCII.GetBytes(strInstrumentType);

                    btOptionType = Encoding.ASCII.GetBytes(f_strOptionType);

                    nExpiryDate = Convert.ToInt32(strKeyArr[4]);

                    String strOptionKey = "";
                    // Fills alOptionSymbols with the strike prices available for this FT code,
                    // instrument, option side and expiry, and returns strOptionKey through its ref
                    // parameter.
                    if (-1 == m_objNSEDataInfo.GetStrikePriceForExpiryDate(nFTCode, strInstrumentType, f_strOptionType, nExpiryDate, ref alOptionSymbols, ref strOptionKey)) // Returns Strike Price.
                    {
                        CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "f_objfrmMarketWatch_m_eventAddOptionScripInUniqueSymbol()", "m_objNSEDataInfo.GetStrikePriceForExpiryDate() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    // The resulting array is later block-copied into the 3-byte OptionType field;
                    // an array longer than 3 bytes makes BlockCopy throw, and the outer catch logs
                    // it.
                    btOptionType = Encoding.ASCII.GetBytes(strOptionKey); //FT Compatibility: Key is stored in Option Type
                }
                else
                    return; //Invalid Instrument Type
            }
            else
                return; //Invalid Segment ID


            // No strikes for this expiry means nothing is added and nothing is logged.
            if (alOptionSymbols.Count == 0)
                return;

            // ArrayList.Sort uses the elements' default comparison, so the ordering depends on the
            // element type GetStrikePriceForExpiryDate stores.
            alOptionSymbols.Sort();//Sorting Option Symbols.

            // Same selection rule as the predefined lists: with a row selected the sorted strikes
            // are loaded in reverse. For example, [100, 200, 300] becomes [300, 200, 100].
            if (objMarketWatch.MarketWatchListView.SelectedIndices.Count > 0)
            {
                alFilteredOptionSymbols = new ArrayList();
                for (int i = alOptionSymbols.Count; i > 0; i--)
                {
                    alFilteredOptionSymbols.Add(alOptionSymbols[i - 1]);
                }
                alOptionSymbols = alFilteredOptionSymbols;
            }
            // One key, duplicate check, limit check and subscription per strike. A failed
            // CreateKey is logged and the loop moves on to the next strike.
            for (int nIndex = 0; nIndex < alOptionSymbols.Count; nIndex++)
            {
                // Convert.ToInt32 accepts either boxed integers or numeric strings from the strike
                // list.
                nStrikePrice = Convert.ToInt32(alOptionSymbols[nIndex]);

                // The instrument type is passed as the literal 2 checked above. The key combines
                // segment, FT code, instrument, expiry, strike and the option key bytes.
                if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(nSegmentID, 2, nFTCode, btInstrument, nExpiryDate, nStrikePrice, btOptionType, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "f_objfrmMarketWatch_m_eventAddOptionScripInUniqueSymbol()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                }
                else
                {
                    // An empty key is skipped rather than added.
                    if (strKey == "")//For not adding invalid key
                        continue;

                    // IsKeyExistsInMarketWatch returning 1 means the scrip is already in the
                    // window, so duplicates are skipped.
                    if (1 == objMarketWatch.IsKeyExistsInMarketWatch(strKey))
                        continue;

                    // Caps a window at 600 rows. Reaching the cap shows a warning and stops the
                    // loop, and strikes already added in this call remain in the window.
                    if (objMarketWatch.GetNoOfItemsInMarketWatch() >= 600)
                    {
                        CTopMostMessageBox.Show("Maximum Limit Exceeded", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Profile request for the broadcast subscription. Its byte fields are
                    // allocated at the fixed sizes and filled by the copies below.
                    TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq tagNSENFOProf = new TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq();
                    tagNSENFOProf.Instrument = new byte[7];
                    tagNSENFOProf.MarketType = cMarket;
                    tagNSENFOProf.OptionType = new byte[3];
                    tagNSENFOProf.FTCode = nFTCode;
                    tagNSENFOProf.ExpiryDate = nExpiryDate;
                    tagNSENFOProf.StrikePrice = nStrikePrice;

                    System.Buffer.BlockCopy(btInstrument, 0, tagNSENFOProf.Instrument, 0, btInstrument.Length);
                    System.Buffer.BlockCopy(btOptionType, 0, tagNSENFOProf.OptionType, 0, btOptionType.Length);
                    //When scrip's base is already subscribed from B-cast we can add it in MW
                    //Check limit.
                    if (m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                    {
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        // A one-element list, because ProcessNSEFAOCntrlBCast takes a list of
                        // requests.
                        ArrayList alNSENFOArr = new ArrayList();

                        alNSENFOArr.Add(tagNSENFOProf);

                        // The row is added to the window first; the broadcast request is sent only
                        // when that succeeds. A failure is logged and the loop continues with the
                        // next strike.
                        if (-1 == ProcessNSEFAOTouchlineScrip(objMarketWatch, nFTCode, btInstrument, nExpiryDate,
                                                                           nStrikePrice, btOptionType, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()",
                                               "ProcessNSEFAOTouchlineScrip() Failed", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        }

                        else
                        {
                            if (alNSENFOArr.Count > 0)
                            {
                                #region BCAST_REQUEST
                                // Sends the subscription request with flag 1. The list is cleared
                                // only after a successful send.
                                if (-1 == ProcessNSEFAOCntrlBCast(alNSENFOArr, 1))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOCntrlBCast() Failed", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                                }
                                else
                                    alNSENFOArr.Clear();
                                #endregion
                            }
                        }
                    }
                }
            }
            }
            catch (Exception ex)
            {
                // Exceptions are logged; strikes added before the failure stay in the window.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " f_objfrmMarketWatch_m_eventAddOptionScripInSymbolSearch()", ex.Message, CErrorLog.enumERROR_TYPE.MISC_ERROR);
            }
        }
        #endregion

        #region l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch
        private void l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch(System.Windows.Forms.Form f_objForm, string f_strKey)
        {
            try
            {
                // An empty key is ignored.
                if (f_strKey == "")
                    return;

                // Without an "@@" suffix the broadcast flag stays 1 and the contract type stays 0.
                int nBCastFlag = 1;  //For Unique And Normal it will be 1
                int nExchangeSpecific = 0;
                int nContractType = 0;
                String strSymbolInformation = "";
                String strKeyInfo = "";
                bool bIsNearMonth = false;
                CFrmSelectChart objForm = (CFrmSelectChart)f_objForm;

                if (f_strKey.Contains("@@"))
                {
                    string strTempKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    nBCastFlag = Convert.ToInt32(strTempKey.Split(':')[0]);
                    if (strTempKey.Contains(Convert.ToString(':')))
                    {
                        nContractType = Convert.ToInt32(strTempKey.ToString().Split(':')[1].ToString());
                    }
                }
                // A positive contract type regenerates the key through the same helper as the
                // handler above; an empty result aborts before any subscription check.
                if (nContractType > 0)
                {
                    ProcessContractTypeAndGenerateKeForUniqueSymbology(nContractType, ref f_strKey);
                    if (f_strKey == "")
                    {
                        return;
                    }
                }
                // Same broadcast limit rule as the option handler, checked before ProcessChartKey
                // runs.
                if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (f_strKey != "")
                {
                    // ProcessChartKey fills strKeyInfo and nExchangeSpecific, which are passed on
                    // when the chart is opened.
                    if (-1 == ProcessChartKey(f_strKey, nBCastFlag, ref strKeyInfo, ref nExchangeSpecific))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch()", " ProcessChartKey() .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                }
                // The symbol text is looked up with the bare key re-joined to the flag only, for
                // example "K@@1"; the contract type is not included.
                GetSymbolInfoforChart(f_strKey + "@@" + nBCastFlag, ref strSymbolInformation);
                if (strKeyInfo != "")
                {
                    // The continuous-data button is shown only when IsNearMonthContract reports a
                    // near-month contract; without key info its visibility is left unchanged.
                    IsNearMonthContract(strKeyInfo, ref bIsNearMonth);
                    objForm.m_toolStripButtonContinuousData.Visible = bIsNearMonth;
                }
                // If the form already shows this key, the only change is filling in a contract
                // type that is still 0; the handler then returns without ProcessSelectChartInfo or
                // a table update.
                if (f_strKey != objForm.m_strKeyInfo)
                {
                    objForm.OpenChartFromQuickWatch(f_strKey, strKeyInfo, strSymbolInformation, nExchangeSpecific, nContractType);
                }
                else
                {
                    if (objForm.m_nContractType == 0)
                    {
                        objForm.m_nContractType = nContractType;
                    }
                    return;
                }
                if (f_strKey != "")
                {
                    // Called after the chart is opened on the form, and only for a non-empty key.
                    if (-1 == ProcessSelectChartInfo(objForm, f_strKey, nBCastFlag))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch()", " ProcessSelectChartInfo()", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                }
                // The table is keyed by the bare key. The first symbol text stored for a key is
                // kept, and later opens of the same key do not replace it.
                if (!m_objChartInfoHashTable.Contains(f_strKey))
                {
                    m_objChartInfoHashTable.Add(f_strKey, strSymbolInformation);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch()", ex.Message, CErrorLog.enumERROR_TYPE.MISC_ERROR);
            }
        }
        #endregion

        #region l_objfrmPerformanceChart_m_eventProcessChartOnSymbolSearch
        /// <summary>
        /// Performance-chart counterpart of the select-chart handler. It parses the key the same
        /// way, also copies exchange and symbol text onto the form, and has no
        /// ProcessSelectChartInfo step.
        /// </summary>
        private void l_objfrmPerformanceChart_m_eventProcessChartOnSymbolSearch(System.Windows.Forms.Form f_objForm, string f_strKey)
        {
            try
            {
                if (f_strKey == "")
                    return;

                int nBCastFlag = 1;  //For Unique And Normal it will be 1
                int nExchangeSpecific = 0;
                int nContractType = 0;
                String strSymbolInformation = "";
                String strKeyInfo = "";
                bool bIsNearMonth = false;
                CFrmPerformanceChart objForm = (CFrmPerformanceChart)f_objForm;

                if (f_strKey.Contains("@@"))
                {
                    string strTempKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    nBCastFlag = Convert.ToInt32(strTempKey.Split(':')[0]);
                    if (strTempKey.Contains(Convert.ToString(':')))
                    {
                        nContractType = Convert.ToInt32(strTempKey.ToString().Split(':')[1].ToString());
                    }
                }
                // Same contract-type key regeneration as the select-chart handler; an empty result
                // aborts.
                if (nContractType > 0)
                {
                    ProcessContractTypeAndGenerateKeForUniqueSymbology(nContractType, ref f_strKey);
                    if (f_strKey == "")
                    {
                        return;
                    }
                }

                // Same broadcast limit check, applied before ProcessChartKey.
                if (m_objControlBCastMonitor.IsBCastKeyExist(f_strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (f_strKey != "")
                {
                    if (-1 == ProcessChartKey(f_strKey, nBCastFlag, ref strKeyInfo, ref nExchangeSpecific))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch()", " ProcessChartKey() .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                }
                // Cleared before the symbol lookup, so the form receives empty strings unless
                // GetSymbolInfoforChart sets these fields during the call.
                m_strExchange = string.Empty;
                m_strSymbol = string.Empty;
                GetSymbolInfoforChart(f_strKey + "@@" + nBCastFlag, ref strSymbolInformation);
                objForm.Exchange = m_strExchange;
                objForm.Symbol = m_strSymbol;
                if (strKeyInfo != "")
                {
                    // The button follows the near-month test, as on the select chart.
                    IsNearMonthContract(strKeyInfo, ref bIsNearMonth);
                    objForm.m_toolStripButtonContinuousData.Visible = bIsNearMonth;
                }
                // A repeat of the key already shown only fills a zero contract type and returns.
                if (f_strKey != objForm.m_strKeyInfo)
                {
                    objForm.OpenChartFromQuickWatch(f_strKey, strKeyInfo, strSymbolInformation, nExchangeSpecific, nContractType);
                }
                else
                {
                    if (objForm.m_nContractType == 0)
                    {
                        objForm.m_nContractType = nContractType;
                    }
                    return;
                }
                // The scrip is subscribed by the window's add (OpenChartFromQuickWatch's LoadChart, m_objSentAddReqForChartEvent),
                // which records it for the close to hand back; a second subscription here was never handed back.
                if (!m_objChartInfoHashTable.Contains(f_strKey))
                {
                    // The first symbol text stored for the key is kept.
                    m_objChartInfoHashTable.Add(f_strKey, strSymbolInformation);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch()", ex.Message, CErrorLog.enumERROR_TYPE.MISC_ERROR);
            }
        }
        #endregion

        #region l_objfrmExpiredContractSelectChart_m_eventProcessChartOnSymbolSearch
        private void l_objfrmExpiredContractSelectChart_m_eventProcessChartOnSymbolSearch(System.Windows.Forms.Form f_objForm, string f_strKey, string f_strSymbol)
        {
            try
            {
                if (f_strKey == "")
                    return;

                int nBCastFlag = 1;  //For Unique And Normal it will be 1
                int nExchangeSpecific = 0;
                int nContractType = 0;
                String strSymbolInformation = "";
                String strKeyInfo = "";
                CFrmExpiredContractSelectChart objForm = (CFrmExpiredContractSelectChart)f_objForm;

                if (f_strKey.Contains("@@"))
                {
                    string strTempKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    f_strKey = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0];

                    nBCastFlag = Convert.ToInt32(strTempKey.Split(':')[0]);
                    if (strTempKey.Contains(Convert.ToString(':')))
                    {
                        nContractType = Convert.ToInt32(strTempKey.ToString().Split(':')[1].ToString());
                    }
                }
                // An empty bare key skips ProcessChartKey, leaving strKeyInfo empty and
                // nExchangeSpecific 0.
                if(f_strKey != "")
                {
                    if (-1 == ProcessChartKey(f_strKey, nBCastFlag, ref strKeyInfo, ref nExchangeSpecific))
                    {
                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch()", " ProcessChartKey() .", CErrorLog.enumERROR_TYPE.MISC_ERROR);
                        return;
                    }
                    if (!string.IsNullOrEmpty(strKeyInfo))
                    {
                        // Applies to any key info without "CE" or "PE" anywhere in the string. If
                        // its third pipe-separated field is "0" it becomes "6"; a key info with
                        // fewer than three fields throws here and is logged by the catch.
                        if (!strKeyInfo.Contains("CE") && !strKeyInfo.Contains("PE"))
                        {
                            string[] arrInfo = strKeyInfo.Split('|');
                            string strTemp = arrInfo[2].ToString();
                            if (strTemp == "0")
                            {
                                arrInfo[2] = "6";
                            }
                            StringBuilder strBuilder = new StringBuilder();
                            for (int i = 0; i < arrInfo.Length; i++)
                            {
                                // Rebuilds the string with a pipe after every field. For example,
                                // "a|b|0|c" becomes "a|b|6|c|", and the trailing pipe is removed
                                // next to give "a|b|6|c".
                                strBuilder.Append(arrInfo[i]+"|");
                            }

                            strKeyInfo = strBuilder.ToString();
                            strKeyInfo = strKeyInfo.Remove(strKeyInfo.LastIndexOf('|'));
                        }
                    }
                } 
                // The title is built from the key re-joined to the flag together with the symbol
                // text supplied by the caller.
                GetChartTitleForExpiredContractChart(f_strKey + "@@" + nBCastFlag,f_strSymbol, ref strSymbolInformation);

                // Unlike the other chart handlers, no near-month test is made: any non-option key
                // info makes the continuous-data button visible.
                if (strKeyInfo != "" && !strKeyInfo.Contains("CE") && !strKeyInfo.Contains("PE"))
                {
                    objForm.m_toolStripButtonContinuousData.Visible = true;
                }
                // A repeat of the key already shown only fills a zero contract type and returns.
                if (f_strKey != objForm.m_strKeyInfo)
                {
                    objForm.OpenChartFromQuickWatch(f_strKey, strKeyInfo, strSymbolInformation, nExchangeSpecific, nContractType);
                }
                else
                {
                    if (objForm.m_nContractType == 0)
                    {
                        objForm.m_nContractType = nContractType;
                    }
                    return;
                }
                // The first title stored for the key is kept.
                if (!m_objChartInfoHashTable.Contains(f_strKey))
                {
                    m_objChartInfoHashTable.Add(f_strKey, strSymbolInformation);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, such as a malformed suffix or key info with too few fields, are
                // logged and the chart is not opened.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmSelectChart_m_eventProcessChartOnSymbolSearch()", ex.Message, CErrorLog.enumERROR_TYPE.MISC_ERROR);
            }
        }
        #endregion
    }
}
