/*
 * Opens a chart for one instrument picked from a quick-watch shortcut and subscribes it to live
 * data. The handlers split a '|'-separated key into numeric and text fields and build a broadcast
 * key through the matching CreateKey. A key that is not yet subscribed is refused once
 * m_nBCastSentForMarketWatch plus one would pass m_nMaxBCastLimitFoMarketwatch. Only after that
 * check do they call CheckSelectChartWindowOpen, get a title and symbol name, and open the chart
 * on the passed CFrmSelectChart. They then record the key and name in m_objChartInfoHashTable and
 * send a touchline scrip request and an ADD control broadcast. The NCDEX handler first picks a
 * near, next or far contract among a symbol's unexpired ones.
 */
using System;
using System.Collections;
//Added For Process API
using System.Diagnostics;
using System.Runtime.InteropServices; // not used here but use when you receive the process status code
using System.Windows.Forms;
using System.Collections.Generic;

using BriroDor;
using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;

using TordaVia;
using TorveZo;
using SelveLor;
using DalvaRix;
using NorviNor;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region ProcessChartFormforQuickWatch
        /// <summary>
        /// Handles the NSE shortcut. A contract type of INVALID_CONTRACT sends the key to one of
        /// two f_nMsgType cases, equity or index, and any other contract type goes to the FAO
        /// branch. f_strSymbol feeds only the equity case, and f_nContractType is passed on to the
        /// chart and touchline calls of the FAO branch.
        /// </summary>
        private void f_objfrmSelectChartShortcut_m_eventCallSelectChart(string f_strKey, string f_strSymbol, int f_nContractType, int f_nMsgType, int f_nMessageType, string f_strChartTitle, System.Windows.Forms.Form f_objForm, string f_strViewType)
        {

            // Every step of all three branches sits in this try. A key with too few fields, or a
            // non-numeric field, makes Split indexing or Convert.ToInt32 throw
            // IndexOutOfRangeException or FormatException, and the call then ends with a log entry
            // and no chart.
            try
            {
                // INVALID_CONTRACT selects the message-type switch. Every other contract type,
                // including the near, next and far month values, falls to the else branch below.
                if (f_nContractType == (int)CCommonConstants.ContractType.INVALID_CONTRACT)
                {
                    switch (f_nMsgType)
                    {
                        // Equity case. The key gives segment, instrument type, FT code and series
                        // at the SplitKeyStringPosition indexes, and f_strSymbol supplies the
                        // symbol bytes.
                        case (int)CCommonConstants.MessageType.FEED_NSE_EQ_ITEM:
                            {
                                // f_objForm must be a CFrmSelectChart. Any other form type makes
                                // this cast throw InvalidCastException, which the outer catch
                                // logs.
                                CFrmSelectChart l_objfrmSelectChart_NSE_EQ = (CFrmSelectChart)f_objForm;
                                ArrayList l_objArrayList_ProfileInfo = new ArrayList();

                                String l_strBcastKey = "";
                                string l_strChartTitle = "";
                                string l_strSymbolName = "";
                                // Market type is fixed to NORMAL_MARKET. The same byte goes into
                                // the broadcast key, the profile request and the touchline call,
                                // so all three name the same market.
                                byte l_byMarketType = System.Convert.ToByte(CCommonConstants.MarketType.NORMAL_MARKET);

                                String[] l_strArray1;
                                char[] l_chrArray;

                                l_chrArray = "|".ToCharArray();
                                // String.Split keeps empty fields, so positions stay fixed even
                                // when a field is blank. A blank numeric field then makes
                                // Convert.ToInt32 throw FormatException.
                                l_strArray1 = f_strKey.Split(l_chrArray);

                                int l_nSegmentId = System.Convert.ToInt32(l_strArray1[(int)CCommonConstants.SplitKeyStringPosition.SEGMENT_ID]);
                                int l_nInstrumentType = System.Convert.ToInt32(l_strArray1[(int)CCommonConstants.SplitKeyStringPosition.INSTRUMENT_TYPE]);
                                int l_nFTOrICode = System.Convert.ToInt32(l_strArray1[(int)CCommonConstants.SplitKeyStringPosition.FT_CODE]);
                                string l_strSeries = l_strArray1[(int)CCommonConstants.SplitKeyStringPosition.SERIES];
                                string l_strRecvdSymbol = f_strSymbol;

                                CTickerPlantNSEEQScripInfo l_objTPNSEEQSpotScripInfo = new CTickerPlantNSEEQScripInfo();

                                l_objTPNSEEQSpotScripInfo.m_objScripDetail.m_nFTCode = l_nFTOrICode;
                                // Symbol and series are converted with ASCII encoding, so any
                                // non-ASCII character becomes '?' in the bytes that reach
                                // CreateKey and the requests.
                                l_objTPNSEEQSpotScripInfo.m_objScripDetail.m_btSymbol = System.Text.Encoding.ASCII.GetBytes(l_strRecvdSymbol);
                                l_objTPNSEEQSpotScripInfo.m_objScripDetail.m_btSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);

                                unsafe
                                {
                                    // CreateKey fills l_strBcastKey by ref from segment,
                                    // instrument type, FT code, series bytes and market type. A -1
                                    // return is only logged, and the method goes on with whatever
                                    // key the call left.
                                    if (CNSEEQTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTOrICode, l_objTPNSEEQSpotScripInfo.m_objScripDetail.m_btSeries, l_byMarketType, ref l_strBcastKey) == -1)
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed", CErrorLog.LOG_TYPES.FILE);
                                    }

                                    // The limit is checked only for a key that is not already
                                    // subscribed, because re-opening a subscribed key adds no
                                    // broadcast. With a limit of 100 and 100 sent, a new key shows
                                    // the box, and the chart and the subscription
                                    // below are not made.
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strBcastKey) == 0)
                                    {
                                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                        {
                                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                    }
                                }
                                // Reached only when the limit check passes or the key is already
                                // subscribed. The key and the view name "CompactChart" go to
                                // CheckSelectChartWindowOpen before any chart is opened.
                                CheckSelectChartWindowOpen(l_strBcastKey, "CompactChart");
                                tagInfoFeedNSEEQProfileReq l_objProfileInfo = new tagInfoFeedNSEEQProfileReq();

                                l_objProfileInfo.FTCode = l_nFTOrICode;
                                l_objProfileInfo.MarketType = l_byMarketType;
                                // Series is a fixed 3-byte field. BlockCopy copies the series
                                // bytes and leaves the rest zero, so a 2-character series fills
                                // two bytes and the third stays zero. A series longer than three
                                // bytes makes BlockCopy throw ArgumentException, which the outer
                                // catch logs.
                                l_objProfileInfo.Series = new byte[3];
                                Buffer.BlockCopy(l_objTPNSEEQSpotScripInfo.m_objScripDetail.m_btSeries, 0, l_objProfileInfo.Series, 0, l_objTPNSEEQSpotScripInfo.m_objScripDetail.m_btSeries.Length);

                                l_objArrayList_ProfileInfo.Add(l_objProfileInfo);

                                int l_nRetValue;

                                // ProcessChartKey fills the title and takes l_nSegmentId by ref,
                                // so whatever segment it leaves is the one OpenChartFromQuickWatch
                                // receives.
                                l_nRetValue = ProcessChartKey(l_strBcastKey, 1, ref l_strChartTitle, ref l_nSegmentId);
                                // The symbol lookup key is the broadcast key, then "@@", then the
                                // numeric SYMBOL request type. For example, key K with a request
                                // type of value n gives "K@@n".
                                l_nRetValue = GetSymbolInfoforChart(l_strBcastKey + "@@" + (int)CCommonConstants.RequestType.SYMBOL, ref l_strSymbolName);
                                // The equity and index cases use the OpenChartFromQuickWatch
                                // overload with no contract type: key, title, symbol name and
                                // segment only.
                                l_nRetValue = l_objfrmSelectChart_NSE_EQ.OpenChartFromQuickWatch(l_strBcastKey, l_strChartTitle, l_strSymbolName, l_nSegmentId);

                                // m_objChartInfoHashTable maps broadcast key to symbol name.
                                // Hashtable.Add throws on a duplicate key, so the Contains test
                                // lets a second open of the same instrument pass and keeps the
                                // first stored name.
                                if (!m_objChartInfoHashTable.Contains(l_strBcastKey))
                                {
                                    m_objChartInfoHashTable.Add(l_strBcastKey, l_strSymbolName);
                                }

                                // The touchline request runs after the chart is open and takes the
                                // chart form itself. A failure is logged, and the control
                                // broadcast below is still sent.
                                if (-1 == ProcessNSEEQTouchlineScrip(l_objfrmSelectChart_NSE_EQ, l_nFTOrICode, l_objTPNSEEQSpotScripInfo.m_objScripDetail.m_btSeries, l_byMarketType))
                                {
                                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessNSEEQTouchlineScrip() Failed", CErrorLog.LOG_TYPES.FILE);
                                }


                                // In this case the list always holds the one profile added above,
                                // so the ADD control broadcast is sent whenever execution reaches
                                // here.
                                if ((l_objArrayList_ProfileInfo.Count > 0))
                                {
                                    if (-1 == ProcessNSEEQCntrlBCast(l_objArrayList_ProfileInfo, System.Convert.ToInt16(CCommonConstants.ControlBCastMessageFlag.ADD)))
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessNSEEQCntrlBCast() Failed", CErrorLog.LOG_TYPES.FILE);
                                    }
                                }

                                break;
                            }

                        // Index case. Only segment, instrument type and FT code are read from the
                        // key.
                        case (int)CCommonConstants.MessageType.FEED_NSE_INDICES:
                            {
                                CFrmSelectChart l_objfrmSelectChart_IndicesTouchline = (CFrmSelectChart)f_objForm;

                                CTickerPlantNSEEQIndexMasterInfo l_objscrip = new CTickerPlantNSEEQIndexMasterInfo();

                                String l_strBcastKey = "";
                                string l_strChartTitle = "";
                                string l_strSymbolName = "";
                                String[] l_strArray1;
                                char[] l_chrArray;

                                l_chrArray = "|".ToCharArray();
                                l_strArray1 = f_strKey.Split(l_chrArray);

                                int l_nSegmentId = System.Convert.ToInt32(l_strArray1[(int)CCommonConstants.SplitKeyStringPosition.SEGMENT_ID]);
                                int l_nInstrumentType = System.Convert.ToInt32(l_strArray1[(int)CCommonConstants.SplitKeyStringPosition.INSTRUMENT_TYPE]);
                                int l_nFTOrICode = System.Convert.ToInt32(l_strArray1[(int)CCommonConstants.SplitKeyStringPosition.FT_CODE]);

                                // An FT code of 0 leaves the switch at once. No key, limit check,
                                // chart or subscription is made for it, and nothing is logged.
                                if (l_nFTOrICode == 0)//invalid Index
                                {
                                    break;
                                }
                                l_objscrip.m_objIndexMasterRecord.m_nFTCode = l_nFTOrICode;

                                unsafe
                                {
                                    // Index keys are built from segment, instrument type and FT
                                    // code only, with no series or market type. A failure is only
                                    // logged.
                                    if (CNSEEQMultipleIndicesBcast.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTOrICode, ref l_strBcastKey) == -1)
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", CErrorLog.LOG_TYPES.FILE);
                                    }

                                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strBcastKey) == 0)
                                    {
                                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                        {
                                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                    }
                                }
                                CheckSelectChartWindowOpen(l_strBcastKey, "CompactChart");
                                // CIndicesSegment carries the single index to subscribe.
                                // m_nNoOfRecords is 1, matching the one code set in it.
                                CIndicesSegment l_objTempObj = new CIndicesSegment();
                                l_objTempObj.m_nFTCode = l_nFTOrICode;
                                l_objTempObj.m_nSegmentId = l_nSegmentId;
                                l_objTempObj.m_nInstrumentType = l_nInstrumentType;
                                l_objTempObj.m_nNoOfRecords = 1;

                                int l_nRetValue = -1;

                                // Here FEED_NSE_INDICES is passed to ProcessChartKey and is also
                                // the suffix of the symbol lookup key. For example, key K gives
                                // "K@@" followed by that message type's number.
                                l_nRetValue = ProcessChartKey(l_strBcastKey, (int)CCommonConstants.MessageType.FEED_NSE_INDICES, ref l_strChartTitle, ref l_nSegmentId);
                                l_nRetValue = GetSymbolInfoforChart(l_strBcastKey + "@@" + (int)CCommonConstants.MessageType.FEED_NSE_INDICES, ref l_strSymbolName);
                                l_nRetValue = l_objfrmSelectChart_IndicesTouchline.OpenChartFromQuickWatch(l_strBcastKey, l_strChartTitle, l_strSymbolName, l_nSegmentId);

                                if (!m_objChartInfoHashTable.Contains(l_strBcastKey))
                                {
                                    m_objChartInfoHashTable.Add(l_strBcastKey, l_strSymbolName);
                                }

                                // ProcessNSEEQIndexRecord gets the chart form and the index code.
                                // Its failure is logged and does not stop the subscription below.
                                if (-1 == ProcessNSEEQIndexRecord(l_objfrmSelectChart_IndicesTouchline, l_nFTOrICode))
                                {
                                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessNSEEQIndexRecord() Failed", CErrorLog.LOG_TYPES.FILE);
                                }

                                // A zero code already left the switch above, so this test passes
                                // for every index that reaches it and the ADD request is made.
                                if ((l_objTempObj.m_nFTCode != 0))
                                {
                                    // The request carries the ADD flag for the one index set in
                                    // l_objTempObj. A -1 return is logged.
                                    if (-1 == ProcessNSEEQIndicesBCastRequest(l_objTempObj, System.Convert.ToInt16(CCommonConstants.ControlBCastMessageFlag.ADD)))
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessNSEEQIndicesBCastRequest() Failed", CErrorLog.LOG_TYPES.FILE);
                                    }
                                }

                                break;
                            }

                        // Any other message type with INVALID_CONTRACT does nothing: no chart, no
                        // subscription and no log entry.
                        default:
                            {
                                break;
                            }


                    }
                }

                #region NSE FAO

                else
                {
                    // FAO branch. The key holds segment, instrument type, FT code, instrument
                    // name, expiry, strike and option type, each at its SplitKeyStringPosition
                    // index.
                    CFrmSelectChart l_objfrmSelectChart_NSE_FAO = (CFrmSelectChart)f_objForm;
                    ArrayList l_objArrayList_ProfileInfo = new ArrayList();

                    String l_strBcastKey = "", l_strChartTitle, l_strSymbolName;
                    String[] l_strArray;
                    char[] l_chrArray_NSE;

                    l_chrArray_NSE = "|".ToCharArray();
                    l_strArray = f_strKey.Split(l_chrArray_NSE);

                    int l_nSegmentId = System.Convert.ToInt32(l_strArray[(int)CCommonConstants.SplitKeyStringPosition.SEGMENT_ID]);
                    int l_nInstrumentType = System.Convert.ToInt32(l_strArray[(int)CCommonConstants.SplitKeyStringPosition.INSTRUMENT_TYPE]);
                    int l_nFTOrICode = System.Convert.ToInt32(l_strArray[(int)CCommonConstants.SplitKeyStringPosition.FT_CODE]);
                        string m_strInstrumentName = l_strArray[(int)CCommonConstants.SplitKeyStringPosition.NSE_FAO_INSTRUMENT_NAME];
                        // Expiry and strike must be whole numbers in the key. A decimal strike
                        // such as 105.5 makes Convert.ToInt32 throw FormatException, and the catch
                        // logs it.
                        int l_nExpiryDate = System.Convert.ToInt32(l_strArray[(int)CCommonConstants.SplitKeyStringPosition.NSE_FAO_EXPIRY_DATE]);
                        int l_nStrikeRate = System.Convert.ToInt32(l_strArray[(int)CCommonConstants.SplitKeyStringPosition.NSE_FAO_EXPIRY_STRIKE_PRICE]);
                        string l_strOption_Type = l_strArray[(int)CCommonConstants.SplitKeyStringPosition.NSE_FAO_OPTION_TYPE];

                    l_strChartTitle = "";
                    l_strSymbolName = "";

                    CTickerPlantNSEFAOScripInfo l_objTPNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();
                    l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode = l_nFTOrICode;
                    l_objTPNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = l_nInstrumentType;
                    l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName = System.Text.Encoding.ASCII.GetBytes(m_strInstrumentName);
                    l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate = l_nExpiryDate;
                    l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice = l_nStrikeRate;
                    l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(l_strOption_Type);
                    unsafe
                    {
                        // An FT code of 0 is only logged. The key, the limit check, the chart and
                        // the subscriptions still go ahead with it.
                        if (l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode == 0)
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_EVENTAPP_FILENAME, "ProcessChartFormforQuickWatch()", "NSE FAO FT Code is 0 .", CErrorLog.LOG_TYPES.FILE);
                        }

                        // The FAO key takes segment, instrument type, FT code, instrument name
                        // bytes, expiry, strike and option-type bytes, in that order. -1 is logged
                        // and processing continues.
                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId,
                                                           l_objTPNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                           l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode,
                                                           l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName,
                                                           l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate,
                                                           l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice,
                                                           l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType,
                                                           ref l_strBcastKey))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_EVENTAPP_FILENAME, "ProcessChartFormforQuickWatch()", "CNSEFAOTouchlineDetail.CreateKey() Failed", CErrorLog.LOG_TYPES.FILE);
                        }

                        if (m_objControlBCastMonitor.IsBCastKeyExist(l_strBcastKey) == 0)
                        {
                            if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                            {
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }
                    CheckSelectChartWindowOpen(l_strBcastKey, "CompactChart");
                    // The profile request has fixed widths: 7 bytes of instrument name and 3 of
                    // option type. The BlockCopy calls below zero-pad shorter values, and a longer
                    // one makes BlockCopy throw ArgumentException, which the outer catch logs.
                    tagInfoFeedNSEFAOProfileReq l_objProfileInfo = new tagInfoFeedNSEFAOProfileReq();

                    //Add in Scrip Request
                    //we will add fo contract here. for eg. nifty fao
                    l_objProfileInfo.Instrument = new byte[7];
                    l_objProfileInfo.MarketType = System.Convert.ToByte(CCommonConstants.MarketType.NORMAL_MARKET);
                    l_objProfileInfo.OptionType = new byte[3];
                    // FT code, expiry and strike come from the scrip info filled from the key, so
                    // the profile request matches the broadcast key field for field.
                    l_objProfileInfo.FTCode = l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
                    l_objProfileInfo.ExpiryDate = l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate;
                    l_objProfileInfo.StrikePrice = l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;


                    // BlockCopy uses the source length as its count. For example, a 6-byte
                    // instrument name fills bytes 0 to 5 and leaves byte 6 zero.
                    System.Buffer.BlockCopy(l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, 0, l_objProfileInfo.Instrument, 0, l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName.Length);
                    System.Buffer.BlockCopy(l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, l_objProfileInfo.OptionType, 0, l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType.Length);

                    l_objArrayList_ProfileInfo.Add(l_objProfileInfo);


                    int l_nRetValue;

                    // ProcessChartKey receives the INSTRUMENT_TYPE value of SplitKeyStringPosition
                    // as its second argument and fills the title and segment by ref.
                    l_nRetValue = ProcessChartKey(l_strBcastKey, (int)CCommonConstants.SplitKeyStringPosition.INSTRUMENT_TYPE, ref l_strChartTitle, ref l_nSegmentId);
                    if (l_strOption_Type == "N/A")
                    {
                        l_strOption_Type = "";
                    }
                    // Unlike the equity and index cases, the lookup here uses the plain broadcast
                    // key with no "@@" suffix.
                    l_nRetValue = GetSymbolInfoforChart(l_strBcastKey, ref l_strSymbolName);
                    // This overload also takes f_nContractType, so the chart form gets the
                    // contract type along with key, title, symbol name and segment.
                    l_nRetValue = l_objfrmSelectChart_NSE_FAO.OpenChartFromQuickWatch(l_strBcastKey, l_strChartTitle,
                                                                                      l_strSymbolName, l_nSegmentId, f_nContractType);

                    if (!m_objChartInfoHashTable.Contains(l_strBcastKey))
                    {
                        m_objChartInfoHashTable.Add(l_strBcastKey, l_strSymbolName);
                    }

                    // The touchline request repeats the scrip fields used for the key, plus the
                    // contract type. A -1 return is logged, and the ADD broadcast still follows.
                    if (-1 == ProcessNSEFAOTouchlineScrip(l_objfrmSelectChart_NSE_FAO, l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode,
                                                          l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName,
                                                          l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate,
                                                          l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice,
                                                          l_objTPNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, f_nContractType))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_EVENTAPP_FILENAME, "ProcessChartFormforQuickWatch()", "ProcessNSEFAOTouchlineScrip() Failed", CErrorLog.LOG_TYPES.FILE);
                    }

                    if ((l_objArrayList_ProfileInfo.Count > 0))
                    {
                        if (-1 == ProcessNSEFAOCntrlBCast(l_objArrayList_ProfileInfo, System.Convert.ToInt16(CCommonConstants.ControlBCastMessageFlag.ADD)))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_EVENTAPP_FILENAME, "ProcessChartFormforQuickWatch()", "ProcessNSEFAOCntrlBCast() Failed", CErrorLog.LOG_TYPES.FILE);
                        }
                    }



                }
                #endregion NSE FAO     
            }
            catch (System.Exception ex)
            {

                // The log text appends ex.Message directly after the fixed prefix. Nothing is
                // rethrown, so the caller sees a normal return.
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_EVENTAPP_FILENAME, "f_objfrmSelectChartShortcut_m_eventCallSelectChart()", "Exception caught on Market Watch Call" + ex.Message, CErrorLog.LOG_TYPES.FILE);

            }

        }

        /// <summary>
        /// MCX handler. The key is read at fixed positions 0 to 6, so it needs at least seven
        /// '|'-separated fields. There is no try block here, so a short key, a non-numeric field or
        /// a form that is not a CFrmSelectChart throws to the caller.
        /// </summary>
        private void f_objfrmSelectChartMCXShortcut_m_eventCallSelectChart(string f_strKey, string f_strSymbol, int f_nContractType, int f_nMsgType,  int f_nMessageType, string f_strChartTitle, System.Windows.Forms.Form f_objForm, string f_strViewType)
        {
            CFrmSelectChart l_objfrmSelectChart_MCX_FAO = (CFrmSelectChart)f_objForm;

            string strKey = f_strKey;
            String[] splitStr;
            char[] chrArray = "|".ToCharArray();

            // Positions are 0 segment, 1 instrument type, 2 underlying asset id, 3 underlying
            // instrument id, 4 expiry, 5 strike and 6 option type. For example, 1|1|2|3|4|5|X
            // gives instrument type 1 and option type "X".
            splitStr = strKey.Split(chrArray);
            int identifierOfSegment = System.Convert.ToInt32(splitStr[0]);
            int instrumentType = System.Convert.ToInt32(splitStr[1]);
            int identifierOfTheUnderlyingAsset = System.Convert.ToInt32(splitStr[2]);
            int identifierofUnderlyingInstrument = System.Convert.ToInt32(splitStr[3]);
            int expirydate = System.Convert.ToInt32(splitStr[4]);
            int strikePrice = System.Convert.ToInt32(splitStr[5]);
            string optionType = splitStr[6];

            string l_strBcastKey = "", l_strChartTitle = "", l_strSymbolName = "";

            
            ArrayList ProfileRequestList = new ArrayList();
            CTickerPlantMCXScripInfo l_objTempScripInfo = new CTickerPlantMCXScripInfo();
            // The option-type bytes are made once, and the same array is used for the key, the
            // profile request and the touchline call.
            l_objTempScripInfo.m_objScripDetail.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(optionType);
            byte[] tempOptionType = l_objTempScripInfo.m_objScripDetail.m_btOptionType;

            // Only instrument type 1 is handled. For any other type the method ends after parsing,
            // with no chart, subscription or log entry.
            if (instrumentType == 1)
            {
            // The key is built from segment, instrument type, both underlying ids, expiry, strike
            // and option type. -1 is only logged, and the steps below still run.
            if (-1 == CMCXFAOTouchlineDetail.CreateKey(identifierOfSegment, instrumentType, identifierOfTheUnderlyingAsset, identifierofUnderlyingInstrument,
                      expirydate, strikePrice, tempOptionType, ref l_strBcastKey))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CMCXFAOTouchlineDetail.CreateKey() Failed", CErrorLog.LOG_TYPES.FILE);
            }

                // This is the same limit check as the NSE paths. It applies only to
                // keys not yet subscribed.
                if (m_objControlBCastMonitor.IsBCastKeyExist(l_strBcastKey) == 0)
                {
                    if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                    {
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            
            // Reached only when the limit check passes or the key is already subscribed, and it
            // comes before any chart is opened.
            CheckSelectChartWindowOpen(l_strBcastKey, "CompactChart");
            tagInfoFeedMCXFAOProfileReq l_objProfileInfo = new tagInfoFeedMCXFAOProfileReq();

            // FTCode in the profile request takes the underlying asset id from position 2, and
            // IdentifierOfTheUnderlying takes position 3.
            l_objProfileInfo.FTCode = identifierOfTheUnderlyingAsset;
            l_objProfileInfo.IdentifierOfTheUnderlying = identifierofUnderlyingInstrument;
            l_objProfileInfo.MCXContractExpiry = expirydate;
            l_objProfileInfo.MCXStrikePrice = strikePrice;
            // MCXOptionType gets the array itself, not a copy. It keeps the option type's full
            // ASCII length with no fixed width or padding.
            l_objProfileInfo.MCXOptionType = tempOptionType;

            ProfileRequestList.Add(l_objProfileInfo);

            // The symbol name is looked up with the bare broadcast key, before ProcessChartKey
            // runs, and its return value is not kept.
            GetSymbolInfoforChart(l_strBcastKey, ref l_strSymbolName);

            int l_nRetValue = -1;

            // identifierOfSegment is passed by ref, so any segment ProcessChartKey leaves is the
            // one given to OpenChartFromQuickWatch.
            l_nRetValue = ProcessChartKey(l_strBcastKey, (int)CCommonConstants.SplitKeyStringPosition.INSTRUMENT_TYPE, ref l_strChartTitle, ref identifierOfSegment);

            l_nRetValue = l_objfrmSelectChart_MCX_FAO.OpenChartFromQuickWatch(l_strBcastKey, l_strChartTitle, l_strSymbolName, identifierOfSegment, f_nContractType);

            if (!m_objChartInfoHashTable.Contains(l_strBcastKey))
            {
                m_objChartInfoHashTable.Add(l_strBcastKey, l_strSymbolName);
            }

            
                // The touchline request gets the chart form, both underlying ids, expiry, strike,
                // option type, the contract type and an empty string. A failure is logged, and the
                // ADD broadcast still follows.
                if (-1 == ProcessMCXFAOTouchlineScrip(l_objfrmSelectChart_MCX_FAO, identifierOfTheUnderlyingAsset, identifierofUnderlyingInstrument,
                     expirydate, strikePrice, tempOptionType, f_nContractType, ""))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessMCXFAOTouchlineScrip() Failed", CErrorLog.LOG_TYPES.FILE);
                }

                // The list holds exactly one request here, so the ADD control broadcast is always
                // attempted.
                if ((ProfileRequestList.Count > 0))
                {
                    if (-1 == ProcessMCXFAOCntrlBCast(ProfileRequestList, System.Convert.ToInt16(CCommonConstants.ControlBCastMessageFlag.ADD)))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessMCXFAOCntrlBCast() Failed", CErrorLog.LOG_TYPES.FILE);
                    }
                }
            }
            
        }

        /// <summary>
        /// NCDEX handler. The key gives segment (position 0), instrument type (1), FT code (2) and
        /// symbol (8), so it needs at least nine fields. f_nContractType chooses near, next or far
        /// month among the symbol's unexpired contracts. Like the MCX handler, it has no try block,
        /// so parse and cast errors reach the caller.
        /// </summary>
        private void f_objfrmSelectChartNCDEXShortcut_m_eventCallSelectChart(string f_strKey, int f_nContractType, int f_nMessageType, System.Windows.Forms.Form f_objForm, string f_strViewType)
        {
            CFrmSelectChart l_objfrmSelectChart_NCDEX_FAO = (CFrmSelectChart)f_objForm;

            string strKey = f_strKey;
            string temp = strKey;
            String[] splitStr;
            char[] chrArray_NCDEX = "|".ToCharArray();
            // String.Split keeps empty fields, so position 8 is always the ninth field even when
            // earlier ones are blank.
            splitStr = temp.Split(chrArray_NCDEX);

            int identifierOfSegment = System.Convert.ToInt32(splitStr[0]);
            int instrumentType = System.Convert.ToInt32(splitStr[1]);
            int iFTCode = System.Convert.ToInt32(splitStr[2]);
            string iSymbol = splitStr[8];
            // l_bIsNearMonth is fixed to true for the records request below.
            Boolean l_bIsNearMonth = true;
            int l_nContractType = f_nContractType;
            string l_strBcastKey = "", l_strChartTitle = "", l_strSymbolName;

            string l_strExchangeSegment = "NCDEX";

            ArrayList ProfileRequestList = new ArrayList();
            CTickerPlantNCDEXScripInfo l_objTickerPlantScripInfo = new CTickerPlantNCDEXScripInfo();
            int l_nExpiryDate = 0;
            // Expiry values are added as seconds to this base DateTime to form the date shown in
            // the symbol name.
            DateTime l_nobject = new DateTime(1980, 01, 01);

            CLINKLIST l_objClientList = new CLINKLIST();

            // Fills l_objClientList with the symbol's records, one SortedList per node whose int
            // keys are used as expiry values. A -1 return is only logged. An empty list leaves
            // l_nExpiryDate at 0, so nothing is opened.
            if (-1 == m_objNCDEXDataInfo.GetContractTypeRecordsWithSymbol(iSymbol, l_bIsNearMonth, ref l_objClientList))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "NCDEX  FAO GetContractTypeRecordsWithSymbol() Failed .", CErrorLog.LOG_TYPES.FILE);
            }

            // Near month. In each node, contracts whose status is not TICK_ELIGIBILITY are
            // removed, and the smallest remaining key (index 0) is taken. Each node that yields a
            // contract overwrites the previous choice, so the last such node in list order
            // decides.
            if (l_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEARMONTH))
            {
                // For a list with zero nodes this loop never runs, and no contract is chosen.
                int noOfFTCodes = l_objClientList.GetNoOfNodes();

                for (int i = 0; i < noOfFTCodes; i++)
                {
                    SortedList<int, CTickerPlantNCDEXScripInfo> l_objNode = new SortedList<int, CTickerPlantNCDEXScripInfo>();
                    if (i == 0)
                    {
                        // The first node comes from GetFirstNode and each later one from
                        // GetNextNode, so nodes are read in list order.
                        l_objNode = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objClientList.GetFirstNode();
                    }
                    else
                    {
                        l_objNode = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objClientList.GetNextNode();
                    }

                    ArrayList l_arrTemp = new ArrayList();
                    for (int j = 0; j < l_objNode.Count; j++)
                    {
                        // The status starts as TICK_ELIGIBILITY, so a contract is kept unless
                        // CheckForExpiry sets another value. A -1 return is logged, and whatever
                        // status the call left is still used.
                        short l_sExpired = (short)CCommonConstants.ContractStatus.TICK_ELIGIBILITY;
                        // Each key is judged against m_nTimeStamp and that contract's no-delivery
                        // start date.
                        if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SEGMENTS_IDS.NCDEX_SEGMENT_ID, m_nTimeStamp, l_objNode.Keys[j],
                                                      l_objNode.Values[j].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_sExpired))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CCommonFunctions.CheckForExpiry() for NCDEX  Failed.", CErrorLog.LOG_TYPES.FILE);
                        }
                        if (l_sExpired != (short)CCommonConstants.ContractStatus.TICK_ELIGIBILITY)
                        {
                            l_arrTemp.Add(l_objNode.Keys[j]);
                        }
                    }
                    // Keys are removed after the scan, not during it. Removing from a SortedList
                    // while indexing by j would shift later entries down and skip one.
                    foreach (int ExpiryCode in l_arrTemp)
                    {
                        l_objNode.Remove(ExpiryCode);
                    }

                    // SortedList keeps keys ascending, so index 0 is the smallest remaining
                    // expiry. For example, keys 100, 200 and 300 with 100 expired leave 200 and
                    // 300, and near month takes 200.
                    if (l_objNode.Count > 0)
                    {
                        l_objTickerPlantScripInfo = l_objNode.Values[0];
                        l_nExpiryDate = l_objNode.Keys[0];
                    }
                }
            }
            else if (l_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXTMONTH))
            {
                // Next month repeats the same filtering and takes index 1, the second smallest
                // remaining expiry.
                int noOfFTCodes = l_objClientList.GetNoOfNodes();

                for (int i = 0; i < noOfFTCodes; i++)
                {
                    SortedList<int, CTickerPlantNCDEXScripInfo> l_objNode = new SortedList<int, CTickerPlantNCDEXScripInfo>();
                    if (i == 0)
                    {
                        l_objNode = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objClientList.GetFirstNode();
                    }
                    else
                    {
                        l_objNode = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objClientList.GetNextNode();
                    }

                    ArrayList l_arrTemp = new ArrayList();
                    for (int j = 0; j < l_objNode.Count; j++)
                    {
                        short l_sExpired = (short)CCommonConstants.ContractStatus.TICK_ELIGIBILITY;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SEGMENTS_IDS.NCDEX_SEGMENT_ID, m_nTimeStamp, l_objNode.Keys[j],
                                                      l_objNode.Values[j].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_sExpired))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CCommonFunctions.CheckForExpiry() for NCDEX  Failed.", CErrorLog.LOG_TYPES.FILE);
                        }
                        if (l_sExpired != (short)CCommonConstants.ContractStatus.TICK_ELIGIBILITY)
                        {
                            l_arrTemp.Add(l_objNode.Keys[j]);
                        }
                    }
                    foreach (int ExpiryCode in l_arrTemp)
                    {
                        l_objNode.Remove(ExpiryCode);
                    }

                    // With remaining keys 200 and 300 this takes 300. A node with a single
                    // eligible contract leaves the earlier choice unchanged.
                    if (l_objNode.Count > 1)
                    {
                        l_objTickerPlantScripInfo = l_objNode.Values[1];
                        l_nExpiryDate = l_objNode.Keys[1];
                    }
                }
            }
            else if (l_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR_MONTH))
            {
                // Far month filters the same way and takes index 2, so a node needs at least three
                // eligible contracts to change the choice.
                int noOfFTCodes = l_objClientList.GetNoOfNodes();

                for (int i = 0; i < noOfFTCodes; i++)
                {
                    SortedList<int, CTickerPlantNCDEXScripInfo> l_objNode = new SortedList<int, CTickerPlantNCDEXScripInfo>();
                    if (i == 0)
                    {
                        l_objNode = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objClientList.GetFirstNode();
                    }
                    else
                    {
                        l_objNode = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objClientList.GetNextNode();
                    }

                    ArrayList l_arrTemp = new ArrayList();
                    for (int j = 0; j < l_objNode.Count; j++)
                    {
                        short l_sExpired = (short)CCommonConstants.ContractStatus.TICK_ELIGIBILITY;
                        if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SEGMENTS_IDS.NCDEX_SEGMENT_ID, m_nTimeStamp, l_objNode.Keys[j],
                                                      l_objNode.Values[j].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_sExpired))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CCommonFunctions.CheckForExpiry() for NCDEX  Failed.", CErrorLog.LOG_TYPES.FILE);
                        }
                        if (l_sExpired != (short)CCommonConstants.ContractStatus.TICK_ELIGIBILITY)
                        {
                            l_arrTemp.Add(l_objNode.Keys[j]);
                        }
                    }
                    foreach (int ExpiryCode in l_arrTemp)
                    {
                        l_objNode.Remove(ExpiryCode);
                    }

                    if (l_objNode.Count > 2)
                    {
                        l_objTickerPlantScripInfo = l_objNode.Values[2];
                        l_nExpiryDate = l_objNode.Keys[2];
                    }
                }
            }

            // A zero expiry means no contract was chosen, either because no node had enough
            // eligible contracts or because the contract type was not near, next or far. The
            // method then ends with no chart, message or log entry.
            if (l_nExpiryDate != 0)
            {
                 // These defaults apply when the chosen record has FT code 0: strike 0, zeroed
                 // arrays of 7, 3 and 11 bytes, market type 0, and the FT code taken from the key.
                 int ExpiryStrikePrice = 0;
                                byte[] tempInstrument = new byte[7];

                                byte[] tempOptionType = new byte[3];
                                byte[] tempSymbol = new byte[11];
                                byte market_type = 0;
                                if (l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                                {
                                    // With a nonzero FT code, the record's own code, strike, name,
                                    // option type and symbol replace the defaults, and market type
                                    // becomes NORMAL_MARKET. The arrays are the record's own
                                    // arrays, not copies.
                                    iFTCode = l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;
                                    ExpiryStrikePrice = l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice;
                                    tempInstrument = l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName;
                                    tempOptionType = l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btOptionType;
                                    tempSymbol = l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btSymbol;
                                    market_type = System.Convert.ToByte(CCommonConstants.MarketType.NORMAL_MARKET);
                                }
                                // The key combines the chosen sorted-list key l_nExpiryDate with
                                // the record's other fields, or with the defaults. -1 is only
                                // logged.
                                if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(identifierOfSegment, instrumentType, iFTCode, tempInstrument, l_nExpiryDate, ExpiryStrikePrice, tempOptionType, market_type, tempSymbol, ref l_strBcastKey))
                                {
                                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed", CErrorLog.LOG_TYPES.FILE);
                                }

                                // This is the same limit check as the other handlers.
                                // It applies only to keys not yet subscribed.
                                if (m_objControlBCastMonitor.IsBCastKeyExist(l_strBcastKey) == 0)
                                {
                                    if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return;
                                    }
                                }

                                // Reached only when the limit check passes or the key is already
                                // subscribed, and it comes before any chart is opened.
                                CheckSelectChartWindowOpen(l_strBcastKey, "CompactChart");
                                tagInfoFeedNCDEXFAOProfileReq l_objProfileInfo = new tagInfoFeedNCDEXFAOProfileReq();

                                // Unlike the key and the touchline call, the profile request
                                // always reads FT code, expiry and strike from the record, not
                                // from the defaults or l_nExpiryDate.
                                l_objProfileInfo.FTCode = l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;
                                // The request uses fixed widths of 7 bytes for the instrument, 3
                                // for the option type and 11 for the symbol. BlockCopy zero-pads
                                // shorter sources, and a longer one throws ArgumentException,
                                // which this handler does not catch.
                                l_objProfileInfo.Instrument = new byte[7];
                                System.Buffer.BlockCopy(l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0, l_objProfileInfo.Instrument, 0, l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName.Length);
                                l_objProfileInfo.ExpiryDate = l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate;
                                l_objProfileInfo.StrikePrice = l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice;

                                l_objProfileInfo.OptionType = new byte[3];
                                l_objProfileInfo.Symbol = new byte[11];
                                System.Buffer.BlockCopy(l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0, l_objProfileInfo.OptionType, 0, l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btOptionType.Length);
                                System.Buffer.BlockCopy(l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0, l_objProfileInfo.Symbol, 0, l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btSymbol.Length);

                                // MarketType is always NORMAL_MARKET here, even when the key above
                                // was built with market type 0 for a record with FT code 0.
                                l_objProfileInfo.MarketType = (int)CCommonConstants.MarketType.NORMAL_MARKET;

                                ProfileRequestList.Add(l_objProfileInfo);

                                int l_nRetValue = -1;

                                // The title comes from ProcessChartKey, which also updates
                                // identifierOfSegment by ref. The symbol name is built below
                                // rather than looked up.
                                l_nRetValue = ProcessChartKey(l_strBcastKey, (int)CCommonConstants.SplitKeyStringPosition.INSTRUMENT_TYPE, ref l_strChartTitle, ref identifierOfSegment);

                                if (l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate != 0)
                                {

                                    // The name is "NCDEX", a space, the symbol without trailing
                                    // null characters, a space, and the record's expiry formatted
                                    // as ddMMMyyyy and upper-cased. For example, symbol bytes ABC
                                    // followed by zeros and an expiry of 86400 seconds give "NCDEX
                                    // ABC " and then the date one day after the base. ToString and
                                    // ToUpper follow the current culture.
                                    l_strSymbolName = l_strExchangeSegment + " " + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btSymbol) + " " + (l_nobject.AddSeconds(l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate)).ToString("ddMMMyyyy").ToUpper();
                                }
                                else
                                {
                                    // With a zero expiry on the record, only the trimmed symbol is
                                    // used, with no exchange prefix or date.
                                    l_strSymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantScripInfo.m_objTickerPlantSCripDetail.m_btSymbol);
                                }

                                // The chart opens with the chosen contract's key, title, built
                                // name, the segment left by ProcessChartKey, and the contract
                                // type.
                                l_nRetValue = l_objfrmSelectChart_NCDEX_FAO.OpenChartFromQuickWatch(l_strBcastKey, l_strChartTitle, l_strSymbolName, identifierOfSegment, l_nContractType);

                                if (!m_objChartInfoHashTable.Contains(l_strBcastKey))
                                {
                                    m_objChartInfoHashTable.Add(l_strBcastKey, l_strSymbolName);
                                }

                                // The touchline request takes the values used for the key,
                                // including any defaults and l_nExpiryDate, plus market type and
                                // contract type. -1 is logged, and the ADD broadcast still
                                // follows.
                                if (-1 == ProcessNCDEXFAOTouchlineScrip(l_objfrmSelectChart_NCDEX_FAO, iFTCode,
                                                                        tempInstrument,
                                                                        l_nExpiryDate,
                                                                        ExpiryStrikePrice,
                                                        tempOptionType, market_type,
                                                        tempSymbol, l_nContractType))
                                {
                                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessNCDEXFAOTouchlineScrip() Failed", CErrorLog.LOG_TYPES.FILE);
                                }

                                if ((ProfileRequestList.Count > 0))
                                {
                                    // ADD is sent for the single request built above. A -1 return
                                    // is logged.
                                    if (-1 == ProcessNCDEXFAOCntrlBCast(ProfileRequestList, System.Convert.ToInt16(CCommonConstants.ControlBCastMessageFlag.ADD)))
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "ProcessNCDEXFAOTouchlineScrip() Failed", CErrorLog.LOG_TYPES.FILE);
                                    }
                                }


            }
        }
        #endregion ProcessChartFormforQuickWatch
    }
}
