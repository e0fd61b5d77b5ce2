/*
 * Routes symbol keys dropped onto, or picked in, analysis windows (Time & Sales, Dashboard,
 * Strategy Optimizer, Market Profile, Bond Calculator and Get Quote) to those windows, and manages
 * the broadcast subscriptions that follow. Each drag-drop handler splits the pipe-separated key
 * into segment, exchange and token, drops keys it should not handle, and then hands the key to the
 * window's own processing method. Two hashtables are shared across handlers: one counts how many
 * Time & Sales windows use each key, and one lists the keys of open Get Quote windows. Broadcast
 * delete events consult these tables before sending delete requests to the server. Get Quote
 * windows are created here, added to the shared message-pump delegate, and wired to the parent's
 * events before their first request is processed.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContributors;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_QueryModule;

using TickerPlant_ECOIND;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_BSEINX;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_FBIL;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Variables

        /// <summary>
        /// Exchange data-info objects used to look up instrument IDs and expiry dates; this file
        /// only reads them, so they must be assigned before any handler that uses them runs.
        /// </summary>
        private TickerPlant_NCDEX.CNCDEXDataInfo m_objNCDEXDataInfo = null;
        private TickerPlant_COMEX.CCOMEXDataInfo m_objCOMEXDataInfo = null;
        private TickerPlant_NYMEX.CNYMEXDataInfo m_objNYMEXDataInfo = null;
        private TickerPlant_SGX.CSGXDataInfo m_objSGXDataInfo = null;
        private TickerPlant_DGCX.CDGCXDataInfo m_objDGCXDataInfo = null;
        private TickerPlant_SMX.CSMXDataInfo m_objSMXDataInfo = null;
        private TickerPlant_GBOT.CGBOTDataInfo m_objGBOTDataInfo = null;
        private TickerPlant_BFX.CBFXDataInfo m_objBFXDataInfo = null;
        /// <summary>
        /// The single Time &amp; Sales window tracked by the parent; it is cleared when that window
        /// closes.
        /// </summary>
        private TickerPlant_UI.CFrmTimeSales m_objFrmTimeSales = null;
        public Hashtable m_objGetQuoteHash = new Hashtable(); //To Keep a track of all the open GetQuote Windows
        /// <summary>
        /// Maps a Time &amp; Sales key to a record holding the key's detail string and a count of
        /// how many drops currently use that key, so server deletes can be matched to usage.
        /// </summary>
        private Hashtable m_objHashTimeNSalesKeyInfo = new Hashtable();
        /// <summary>
        /// Index names compared against the fourth field of an instrument detail string; the
        /// Dashboard handler uses the NSE list for keys starting "4|1" and the BSE list for keys
        /// starting "3|1".
        /// </summary>
        private ArrayList m_objArrNSEEQIndexName = new ArrayList();
        private ArrayList m_objArrBSEEQIndexName = new ArrayList();
        #endregion Variables

        #region TimeNSales
        /// <summary>
        /// This function is called when TimeSales is dragged and drop and processes info in queue
        /// retrieves the data info depending on the key name provided and calls the relevant function to process data. 
        /// f_objForm is the TimeSales UI refrence and f_strKey the key info
        /// </summary>
        ///<param name="f_objForm">TimeSales Form </param>
        ///<param name="f_strKey">Key info</param>
        ///<param name="f_nContractType">Contract type</param>
        private void l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop(Form f_objForm,
            string f_strKey, Int32 f_nContractType)
        {
            // Any failure, including a malformed key with fewer than three fields or non-numeric
            // fields, is logged and the drop is ignored.
            try
            {
                TickerPlant_UI.CFrmTimeSales l_objFrmTimeSales = (TickerPlant_UI.CFrmTimeSales)f_objForm;
                string l_objInstrumentType = "";
                //if the old key is equal to the key being passed simply return.

                if (f_strKey == l_objFrmTimeSales.KeyInfo)
                {
                    // Dropping the key the window already shows changes nothing, so the reference
                    // count in m_objHashTimeNSalesKeyInfo is not raised twice for the same window.
                    return;
                }

                string l_objStrKey = f_strKey;
                // Keys are pipe-separated: field 0 is the segment ID, field 1 the exchange ID and
                // field 2 the token number. For example, "4|1|2885|..." gives segment 4, exchange
                // 1 and token 2885.
                string[] l_objArrStrSplit = l_objStrKey.Split('|');
                Int32 l_nSegmentID = Convert.ToInt32(l_objArrStrSplit[0]);
                Int32 l_nExchangeID = Convert.ToInt32(l_objArrStrSplit[1]);
                Int32 l_nTokenNumber = Convert.ToInt32(l_objArrStrSplit[2].ToString());

                // Tokens listed in the common MB symbols table are rejected here, as they are in
                // every drag-drop handler in this file.
                if (TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nTokenNumber))
                {
                    return;
                }
                if (l_nSegmentID == 34 && l_nExchangeID == 3)
                {
                    // For segment 34 on exchange 3, the fifth field is checked as well, and keys
                    // with "MB" or "IV" there are dropped. A key of that segment with fewer than
                    // five fields throws here and ends up in the catch block.
                    if (l_objArrStrSplit[4] == "MB" || l_objArrStrSplit[4] == "IV")
                    {
                        return;
                    }

                }
                // DisableTimeSalesForSpot returns true when the instrument lookup fails or the
                // instrument type is 4, and in both cases the window keeps its previous key.
                if (DisableTimeSalesForSpot(f_strKey))
                {
                    return;
                }
                // The window's current data is cleared only when IsDelayExists returns 0 for this
                // segment and exchange; otherwise it stays in place and the new key replaces it
                // below.
                if (TickerPlant_Common.CCommonFunctions.IsDelayExists(l_nSegmentID, l_nExchangeID) == 0)
                    l_objFrmTimeSales.DeinitializeTimesales();
                // Fills l_objInstrumentType with the detail string for the key; that string
                // becomes the window's KeyDetailInfo, is stored in the count table and is passed
                // to GetScripDetail.
                GetTimeSellsSymbolDetailFromKey(f_strKey, ref l_objInstrumentType);


                // KeyInfo is updated before the requests go out, so a later drop of the same key
                // stops at the equality check at the top.
                l_objFrmTimeSales.KeyInfo = f_strKey;
                l_objFrmTimeSales.m_nContractInfo = f_nContractType;
                l_objFrmTimeSales.KeyDetailInfo = l_objInstrumentType.ToString();

                // Reference counting: the first drop of a key stores a count of 1, and each later
                // drop adds one. l_objFrmTimeSales_BcastDeleteRequestevent decrements the count
                // and removes the entry when it reaches 1.
                if (m_objHashTimeNSalesKeyInfo.ContainsKey(f_strKey))
                {
                    TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo l_objFeedData = (TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo)m_objHashTimeNSalesKeyInfo[f_strKey];
                    // The count is read, raised and written back into the table, so the stored
                    // entry holds the new count whether the record is a value type or a reference
                    // type. The Int16 cast wraps if the count passes 32767.
                    l_objFeedData.m_nSameKeyCount = (Int16)(l_objFeedData.m_nSameKeyCount + 1);
                    m_objHashTimeNSalesKeyInfo[f_strKey] = l_objFeedData;

                }
                else
                {
                    TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo l_objUpdateFeedData = new TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo();
                    l_objUpdateFeedData.m_nSameKeyCount = 1;
                    l_objUpdateFeedData.m_strKeyDetail = l_objInstrumentType.ToString();
                    // The detail string is saved only when the key is first added; later drops
                    // keep that stored string.
                    m_objHashTimeNSalesKeyInfo.Add(f_strKey, l_objUpdateFeedData);
                }
                // The order matters: scrip details are loaded first, then ProcessTimeNSellsInfo
                // handles the key for this window, and only then does FormAndProcessRequest send
                // the data request.
                l_objFrmTimeSales.GetScripDetail(l_objInstrumentType.ToString());
                // After Processing the Request send for the Data details.

                ProcessTimeNSellsInfo(l_objFrmTimeSales, f_strKey);
                l_objFrmTimeSales.FormAndProcessRequest(f_strKey);
            }
            catch (System.Exception p_objError)
            {
                // Errors are logged at High level and swallowed, so a bad drop never reaches the
                // Windows Forms event dispatcher.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop()"
                        , p_objError.Message, (Int16)CErrorLog.enumErrorLevel.High);

            }
        }
        /// <summary>
        /// Sends a dropped key to the Dashboard window and tells it whether the key is an index (2)
        /// or a scrip (1). There is no same-key check here, so dropping the current key again
        /// reloads it.
        /// </summary>
        private void l_objFrmDashBoard_m_EvntProcessDashBoardOnDragDrop(Form f_objForm,
            string f_strKey, Int32 f_nContractType)
        {
            try
            {
                TickerPlant_UI.FrmDashBoard l_objFrmDashBoard = (TickerPlant_UI.FrmDashBoard)f_objForm;
                string l_objInstrumentType = "";
                Int32 l_nSegmentID = 0;
                Int32 l_nExchangeID = 0;
                Int32 l_nTokenNumber = 0;
                string l_strKey = f_strKey;
                string[] l_strArrTokenAndStreamInfo = l_strKey.Split('|');
                l_nSegmentID = Convert.ToInt32(l_strArrTokenAndStreamInfo[0]);
                l_nExchangeID = Convert.ToInt32(l_strArrTokenAndStreamInfo[1]);
                l_nTokenNumber = Convert.ToInt32(l_strArrTokenAndStreamInfo[2].ToString());

                // Rejects tokens in the MB symbols table, the same filter the Time & Sales handler
                // applies.
                if (TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nTokenNumber))
                {
                    return;
                }
                GetTimeSellsSymbolDetailFromKey(f_strKey, ref l_objInstrumentType);
                // m_strActualKeyInfo is set before ShowInfoFromQuickWatch runs, so the dashboard
                // already holds the new key when it loads.
                l_objFrmDashBoard.m_strActualKeyInfo = (string)f_strKey;
                int l_nIsDataIndexOrScrip = 1;
                // For keys starting "3|1", the fourth pipe field of the instrument detail string
                // is looked up in the BSE index-name list. A match sets the flag to 2; anything
                // else, including a detail string with four or fewer fields, leaves it at 1.
                if (f_strKey.StartsWith("3|1"))
                {
                    if (l_objInstrumentType.Split('|').Length > 3)
                    {
                        string[] l_strArrInfo = l_objInstrumentType.Split('|');
                        string l_strIndexName = l_strArrInfo[3];
                        if (m_objArrBSEEQIndexName.Contains(l_strIndexName))
                        {
                            l_nIsDataIndexOrScrip = 2;
                        }
                        else
                        {
                            l_nIsDataIndexOrScrip = 1;
                        }
                    }
                }
                // The same test for keys starting "4|1", using the NSE index-name list. For
                // example, a detail string "a|b|c|NIFTY" is flagged as an index only if "NIFTY" is
                // in m_objArrNSEEQIndexName.
                if (f_strKey.StartsWith("4|1"))
                {
                    if (l_objInstrumentType.Split('|').Length > 3)
                    {
                        string[] l_strArrInfo = l_objInstrumentType.Split('|');
                        string l_strIndexName = l_strArrInfo[3];
                        if (m_objArrNSEEQIndexName.Contains(l_strIndexName))
                        {
                            l_nIsDataIndexOrScrip = 2;
                        }
                        else
                        {
                            l_nIsDataIndexOrScrip = 1;
                        }
                    }
                }
                l_objFrmDashBoard.ShowInfoFromQuickWatch(l_nSegmentID, l_nExchangeID, l_nIsDataIndexOrScrip, f_strKey);
            }
            catch (System.Exception p_objError)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop()"
                        , p_objError.Message, (Int16)CErrorLog.enumErrorLevel.High);

            }
        }
        /// <summary>
        /// Sends a dropped key to the Strategy Optimizer. After the MB token filter, it stores the
        /// key and starts processing with the index-or-scrip flag fixed at 1.
        /// </summary>
        private void l_objFrmStrategyOptimizer_m_EvntProcessStrategyOptimizerOnDragDrop(Form f_objForm,
          string f_strKey, Int32 f_nContractType)
        {
            try
            {
                TickerPlant_QueryModule.FrmStrategyOptimizer l_objFrmStrategyOptimizer = (TickerPlant_QueryModule.FrmStrategyOptimizer)f_objForm;
                string l_objInstrumentType = "";
                Int32 l_nSegmentID = 0;
                Int32 l_nExchangeID = 0;
                Int32 l_nTokenNumber = 0;
                string l_strKey = f_strKey;
                string[] l_strArrTokenAndStreamInfo = l_strKey.Split('|');
                l_nSegmentID = Convert.ToInt32(l_strArrTokenAndStreamInfo[0]);
                l_nExchangeID = Convert.ToInt32(l_strArrTokenAndStreamInfo[1]);
                l_nTokenNumber = Convert.ToInt32(l_strArrTokenAndStreamInfo[2].ToString());

                if (TickerPlant_Common.CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nTokenNumber))
                {
                    return;
                }
                // l_objInstrumentType is filled here but not read later in this method.
                GetTimeSellsSymbolDetailFromKey(f_strKey, ref l_objInstrumentType);
                l_objFrmStrategyOptimizer.KeyInfo = (string)f_strKey;
                int l_nIsDataIndexOrScrip = 1;
                l_objFrmStrategyOptimizer.BeginProcessing(l_nSegmentID, l_nExchangeID,
                    l_nIsDataIndexOrScrip, f_strKey);
            }
            catch (System.Exception p_objError)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop()"
                        , p_objError.Message, (Int16)CErrorLog.enumErrorLevel.High);

            }
        }
        /// <summary>
        /// Decides whether Time &amp; Sales should be refused for a key. For DGCX, SMX, BFX and
        /// GBOT segments it looks up the instrument ID through that exchange's data info and
        /// returns true if the lookup returns -1. It then returns true for any key whose instrument
        /// type comes back as 4.
        /// </summary>
        private bool DisableTimeSalesForSpot(string f_strKey)
        {
            string[] l_objArrStrSplit;
            try
            {
                string l_objStrKey = f_strKey;
                l_objArrStrSplit = l_objStrKey.Split('|');
                Int32 l_nSegmentID = Convert.ToInt32(l_objArrStrSplit[0]);
                Int32 l_nExchangeID = Convert.ToInt32(l_objArrStrSplit[1]);
                int l_nInstrumentType = 0;
                switch (l_nSegmentID)
                {
                    case (int)TickerPlant_Common.DAL_EXCHANGE_SEGMENT.COMMODITY_DGCX:
                        {
                            // DGCX uses exchange 1 for GetInstrumentID and exchange 2 for
                            // GetFNOInstrumentID. Any other exchange skips the lookup, so the type
                            // stays 0 and the method returns false.
                            switch (l_nExchangeID)
                            {
                                case 1:
                                    if (-1 == m_objDGCXDataInfo.GetInstrumentID(f_strKey, ref l_nInstrumentType))
                                    {
                                        return true;
                                    }
                                    break;
                                case 2:
                                    if (-1 == m_objDGCXDataInfo.GetFNOInstrumentID(f_strKey, ref l_nInstrumentType))
                                    {
                                        return true;
                                    }
                                    break;
                            }
                            break;
                        }
                    case (int)TickerPlant_Common.DAL_EXCHANGE_SEGMENT.COMMODITY_SMX:
                        {
                            if (-1 == m_objSMXDataInfo.GetInstrumentID(f_strKey, ref l_nInstrumentType))
                            {
                                return true;
                            }
                            break;
                        }
                    case (int)TickerPlant_Common.DAL_EXCHANGE_SEGMENT.COMMODITY_BFX:
                        {
                            if (-1 == m_objBFXDataInfo.GetInstrumentID(f_strKey, ref l_nInstrumentType))
                            {
                                return true;
                            }
                            break;
                        }
                    case (int)TickerPlant_Common.DAL_EXCHANGE_SEGMENT.COMMODITY_GBOT:
                        {
                            if (-1 == m_objGBOTDataInfo.GetInstrumentID(f_strKey, ref l_nInstrumentType))
                            {
                                return true;
                            }
                            break;
                        }
                }
                // Segments without a case here leave l_nInstrumentType at 0, so they always return
                // false and Time & Sales is allowed.
                if (l_nInstrumentType == 4)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " DisableTimeSalesForSpot()"
                    , exp.Message, (Int16)CErrorLog.enumErrorLevel.High);
                // On an exception the method returns false, so a failed check lets the Time &
                // Sales drop go ahead.
                return false;
            }
        }
        #endregion TimeNSales

        #region BcastDeleteRequestevent

        /// <summary>
        /// Handles a Time &amp; Sales window giving up its key. Only the first element of the key
        /// array is used for the count lookup. A key that is not in the count table, or an empty
        /// table, sends no delete request.
        /// </summary>
        private void l_objFrmTimeSales_BcastDeleteRequestevent(string[] f_strArrayKeyCollection, Int16 f_nControlBCastType)
        {
            try
            {
                if (m_objHashTimeNSalesKeyInfo.Count > 0)
                {
                    if (m_objHashTimeNSalesKeyInfo.ContainsKey(f_strArrayKeyCollection[0]))
                    {
                        TickerPlant_Global.tagInfoFeedTimeNSalesKeyDetailInfo l_objExistingKeyInfo = (tagInfoFeedTimeNSalesKeyDetailInfo)m_objHashTimeNSalesKeyInfo[f_strArrayKeyCollection[0]];
                        // When this is the last user of the key, the delete request is sent and
                        // the entry is removed.
                        if (l_objExistingKeyInfo.m_nSameKeyCount == 1)
                        {
                            SendBcastDeleteRequestToServer(f_strArrayKeyCollection, f_nControlBCastType);
                            m_objHashTimeNSalesKeyInfo.Remove(f_strArrayKeyCollection[0]);
                        }
                        else
                        {
                            // With more than one user, the count is decremented and written back,
                            // and the delete request is still sent. For example, two windows on
                            // one key give a count of 2: the first close lowers it to 1 and sends
                            // a delete, and the second close sends a delete and removes the entry.
                            l_objExistingKeyInfo.m_nSameKeyCount = (Int16)(l_objExistingKeyInfo.m_nSameKeyCount - 1);
                            m_objHashTimeNSalesKeyInfo[f_strArrayKeyCollection[0]] = l_objExistingKeyInfo;
                            SendBcastDeleteRequestToServer(f_strArrayKeyCollection, f_nControlBCastType);
                        }
                    }
                }

            }
            catch (Exception p_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmTimeSales_BcastDeleteRequestevent()",
                            p_objEx.Message, (Int16)CErrorLog.enumErrorLevel.High);
            }
        }

        #endregion BcastDeleteRequestevent

        #region MCXTimeSales
       

        #region ProcessTimeNSellsInfo

        /// <summary>
        /// This function is called when the TimeSales window is closed and updates the window status.
        /// </summary>
        private void m_objFrmTimeSales_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Close events that arrive while the application is not initialised are ignored, and
            // the tracked window reference is left as it is.
            if (m_nAppInitialised == 0)
            { return; }
            if (m_objFrmTimeSales != null)
            {
                // The window's status is updated by name before the reference is cleared, so the
                // name can still be read from the form.
                CheckAndUpdateWindowStatus(m_objFrmTimeSales.Name);
                m_objFrmTimeSales = null;
            }
        }

        
        #endregion .ProcessTimeNSellsInfo
        
        #endregion MCXTimeSales

        #region MarketProfile

       
        /// <summary>
        /// Sends a dropped key to the Market Profile window after a same-key check. It accepts only
        /// segment 4 with exchange 1 or 2, segment 3 with exchange 1, and segment 2 with exchange
        /// 1. Every other combination returns without any change.
        /// </summary>
        private void l_objFrmMarketProfile_m_EvntProcessMarketProfileOnDragDrop(Form f_objForm, string f_strKey, Int32 f_nContractType)
        {
            try
            {
                TickerPlant_UI.CFrmMarketProfile l_objFrmMarketProfile = (TickerPlant_UI.CFrmMarketProfile)f_objForm;
                // Re-dropping the key the window already shows is ignored.
                if ((f_strKey == l_objFrmMarketProfile.KeyInfo))
                {
                    return;
                }
                int l_nIndexOrScrip = 1;
                string l_objStrKey = f_strKey;
                string[] l_objArrStrSplit = l_objStrKey.Split('|');
                Int32 l_nSegmentID = Convert.ToInt32(l_objArrStrSplit[0]);
                Int32 l_nExchangeID = Convert.ToInt32(l_objArrStrSplit[1]);
                int l_nRecordIndex = 0;

                // condition added to identify forex new Algorithm for contract type
                if (f_strKey.Split(':').Length > 1)
                {
                    if (l_nRecordIndex > 0)
                    {
                        f_strKey = Convert.ToString(l_nRecordIndex) + "@@" + f_strKey;
                    }

                }

                // Whitelist: any segment other than 2, 3 or 4 reaches the default case and
                // returns, so StartProcessing is called only for the listed combinations.
                switch (l_nSegmentID)
                {
                    case 4:
                        {
                            switch (l_nExchangeID)
                            {
                                case 1:
                                    break;

                                case 2:
                                    break;

                                default:
                                    {
                                        return;
                                    }
                            }

                            break;
                        }
                    case 3:
                        {
                            if (l_nExchangeID == 1)
                            {
                                if ((l_nIndexOrScrip == 2))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (l_nExchangeID != 1)
                            {
                                return;
                            }

                            break;
                        }
                    default:
                        {
                            return;
                        }
                }

                // The index-or-scrip flag is passed as 1.
                l_objFrmMarketProfile.StartProcessing(l_nSegmentID, l_nExchangeID, l_nIndexOrScrip, f_strKey);
            }
            catch (System.Exception p_objError)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop()"
                        , p_objError.Message, (Int16)CErrorLog.enumErrorLevel.High);

            }
        }

        #endregion MarketProfile



        #region BondCalculator

       
        /// <summary>
        /// Sends a dropped key to the Bond Calculator view. Segment 4 must come with exchange 1, 2
        /// or 5, and segment 3 with exchange 1. This switch has no default case, so keys from any
        /// other segment are not filtered and go straight to ShowInfoFromQuickWatch.
        /// </summary>
        private void l_objFrmBondCalculator_m_EvntProcessMarketProfileOnDragDrop(Form f_objForm, string f_strKey, Int32 f_nContractType)
        {
            try
            {
                // There is no same-key check, so dropping the current key again calls
                // ShowInfoFromQuickWatch again.
                TickerPlant_UI.CFrmBondCalcView l_objFrmBondCalculatorView = (TickerPlant_UI.CFrmBondCalcView)f_objForm;
                int l_nIndexOrScrip = 1;
                string l_objStrKey = f_strKey;
                string[] l_objArrStrSplit = l_objStrKey.Split('|');
                Int32 l_nSegmentID = Convert.ToInt32(l_objArrStrSplit[0]);
                Int32 l_nExchangeID = Convert.ToInt32(l_objArrStrSplit[1]);
                int l_nRecordIndex = 0;

                // condition added to identify forex new Algorithm for contract type
                if (f_strKey.Split(':').Length > 1)
                {
                    if (l_nRecordIndex > 0)
                    {
                        f_strKey = Convert.ToString(l_nRecordIndex) + "@@" + f_strKey;
                    }
                }

                switch (l_nSegmentID)
                {
                    case 4:
                        {
                            switch (l_nExchangeID)
                            {
                                case 1:
                                    break;
                                case 2:
                                    break;
                                case 5:
                                    break;
                                default:
                                    {
                                        return;
                                    }
                            }
                            break;
                        }
                    case 3:
                        {
                            if (l_nExchangeID == 1)
                            {
                                if ((l_nIndexOrScrip == 2))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }

                            break;
                        }
                }
                // Only the segment, the exchange and the key reach the view; f_nContractType is
                // not used.
                l_objFrmBondCalculatorView.ShowInfoFromQuickWatch(l_nSegmentID, l_nExchangeID, f_strKey);
            }
            catch (System.Exception p_objError)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " l_objFrmTimeSales_m_EvntProcessTimeSalesOnDragDrop()"
                        , p_objError.Message, (Int16)CErrorLog.enumErrorLevel.High);

            }
        }

        #endregion BondCalculator


        #region GetQuote
        

        #region m_eventGetExpiryDates

        /// <summary>
        /// This function is an event which gets called from the GetQuoteUI to get the expiry dates for the selected instrument.
        /// It checks and gets all the expiry dates.
        /// </summary>
        /// <param name="f_strSegmentId">Segment Id Passed</param>
        /// <param name="f_strSymbol">Symbol Name passed</param>
        /// <param name="f_stroptionType">Option Type passed</param>
        /// <param name="f_strInstrument">Instrument Type passed</param>
        /// <param name="f_nSessionIndicator">Session Indicator 1 or 0</param>
        /// <param name="f_objArrayListDates">Data is stored here</param>
        private void m_objFrmGetQuote_m_eventGetExpiryDates(string f_strSegmentId, string f_strSymbol,
            string f_stroptionType, string f_strInstrument, Int32 f_nSessionIndicator, ref ArrayList f_objArrayListDates)
        {
            // Collects the dates to drop during the loop and removes them afterwards, because
            // removing items from an ArrayList while a foreach is running over it throws an
            // InvalidOperationException.
            ArrayList l_objTempArrayList = new ArrayList();
            // The segment is matched as an exact, case-sensitive exchange name. Any other name
            // fills nothing and only sorts whatever the caller passed in.
            switch (f_strSegmentId)
            {
                case "MCX":
                    {
                        // A -1 from the data info returns at once, leaving the list unfiltered and
                        // unsorted. MCX is called with the instrument, while NCDEX is called with
                        // the symbol only.
                        if (-1 == (m_objMCXDataInfo.GetExpiryDates(f_strSymbol, false, f_strInstrument, ref f_objArrayListDates)))
                        {
                            return;
                        }

                        foreach (int l_nDate in f_objArrayListDates)
                        {
                            // The flag starts at 1 and CheckForExpiry may change it. Any date
                            // whose flag is no longer 1 is removed below. The first argument is a
                            // per-exchange code: MCX 2, NCDEX 9, COMEX 5, NYMEX 8 and SGX 45.
                            Int16 l_butValidDateInfo = 1;
                            TickerPlant_Common.CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_nDate, ref l_butValidDateInfo);
                            if (l_butValidDateInfo != 1)
                            {
                                l_objTempArrayList.Add((Int32)l_nDate);
                            }
                        }
                        break;
                    }
                case "NCDEX":
                    {
                        if (-1 == m_objNCDEXDataInfo.GetExpiryDates(f_strSymbol, false, ref f_objArrayListDates))
                        {
                            return;
                        }

                        foreach (int l_nDate in f_objArrayListDates)
                        {
                            Int16 l_butValidDateInfo = 1;
                            TickerPlant_Common.CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, l_nDate, ref l_butValidDateInfo);
                            if (l_butValidDateInfo != 1)
                            {
                                l_objTempArrayList.Add((Int32)l_nDate);
                            }
                        }
                        break;

                    }
                case "COMEX":
                    {
                        // COMEX, NYMEX and SGX also take the option type, the instrument and the
                        // session indicator.
                        if (-1 == m_objCOMEXDataInfo.GetExpiryDates(f_strSymbol, f_stroptionType, f_strInstrument, f_nSessionIndicator, false, ref f_objArrayListDates))
                        {
                            return;
                        }

                        foreach (int l_nDate in f_objArrayListDates)
                        {
                            Int16 l_butValidDateInfo = 1;
                            TickerPlant_Common.CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, l_nDate, ref l_butValidDateInfo);
                            if (l_butValidDateInfo != 1)
                            {
                                l_objTempArrayList.Add((Int32)l_nDate);
                            }
                        }
                        break;
                    }
                case "NYMEX":
                    {
                        if (-1 == m_objNYMEXDataInfo.GetExpiryDates(f_strSymbol, f_stroptionType, f_strInstrument, f_nSessionIndicator, false, ref f_objArrayListDates))
                        {
                            return;
                        }

                        foreach (int l_nDate in f_objArrayListDates)
                        {
                            Int16 l_butValidDateInfo = 1;
                            TickerPlant_Common.CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, l_nDate, ref l_butValidDateInfo);
                            if (l_butValidDateInfo != 1)
                            {
                                l_objTempArrayList.Add((Int32)l_nDate);
                            }
                        }
                        break;
                    }
                case "SGX":
                    {
                        if (-1 == m_objSGXDataInfo.GetExpiryDates(f_strSymbol, f_stroptionType, f_strInstrument, f_nSessionIndicator, false, ref f_objArrayListDates))
                        {
                            return;
                        }

                        foreach (int l_nDate in f_objArrayListDates)
                        {
                            Int16 l_butValidDateInfo = 1;
                            TickerPlant_Common.CCommonFunctions.CheckForExpiry(45, m_nTimeStamp, l_nDate, ref l_butValidDateInfo);
                            if (l_butValidDateInfo != 1)
                            {
                                l_objTempArrayList.Add((Int32)l_nDate);
                            }
                        }
                        break;
                    }
            }
            foreach (int l_nDate in l_objTempArrayList)
            {
                // ArrayList.Remove deletes one matching entry per call. A date that appears twice
                // and is flagged twice is listed twice in the temporary list, so both copies are
                // removed.
                f_objArrayListDates.Remove(l_nDate);
            }
            // to sort the data on expiry dates
           f_objArrayListDates.Sort();
        }
        #endregion m_eventGetExpiryDates

        #region m_eventProcessGetQuoteInfo

        /// <summary>
        /// This method fetches the portfolio data and calls a method to update the getquote UI
        /// </summary>
        /// <param name="f_objLorvaDexPortFolioInfo">Lorvadex portfolio data</param>
        /// <param name="sender">getquote UI reference</param>
        private void m_objFrmGetQuote_m_eventProcessGetQuoteInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo, object sender)
        {
            // Only failure is handled here: a -1 from GetQuoteSymbolSearch is logged, and the Get
            // Quote window gets no error notice.
            if (-1 == GetQuoteSymbolSearch(f_objLorvaDexPortFolioInfo, sender))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objFrmGetQuote_m_eventProcessGetQuoteInfo()"
                    , "GetQuoteSymbolSearch() Failed.", (Int16)CErrorLog.enumErrorLevel.High);
            }
        }

        #endregion m_eventProcessGetQuoteInfo

        #region BcastDeleteRequestevent

        /// <summary>
        /// Takes every given key out of the open Get Quote table (missing keys are skipped), then
        /// sends one delete request for the whole array. Unlike the Time &amp; Sales handler, this
        /// one keeps no count, so the request is sent whatever the table holds.
        /// </summary>
        private void m_objFrmGetQuote_BcastDeleteRequestevent(string[] f_strArrayKeyCollection, Int16 f_nControlBCastType)
        {
            foreach (string l_strActualKey in f_strArrayKeyCollection)
            {
                if (m_objGetQuoteHash.Contains(l_strActualKey))
                {
                    m_objGetQuoteHash.Remove(l_strActualKey);
                }
            }
            SendBcastDeleteRequestToServer(f_strArrayKeyCollection, f_nControlBCastType);
        }

        #endregion BcastDeleteRequestevent

        /// <summary>
        /// Passes a Get Quote window's own request on to ProcessGetQuoteInfo and does not use the
        /// return value.
        /// </summary>
        private void l_objFrmGetQuote_m_eventProcessGetQuoteInfo(
            TickerPlant_UI.CFrmGetQuotes f_objgetQuote, string f_strKey, object f_objDataInfo)
        {
            ProcessGetQuoteInfo(f_objgetQuote, f_strKey, f_objDataInfo);
        }


        /// <summary>
        /// This method is an event invoked by the Marketwatch.cs UI. 
        /// This method is used to create instances of the CFrmGetQuotes UI
        /// </summary>
        /// <param name="f_objMarketWatch"> Marketwatch.cs reference </param>
        /// <param name="f_strKey"></param>
        /// <param name="f_nContractType"></param>
        private void f_objfrmMarketWatch_m_eventCallGetQuote(object f_objMarketWatch, string f_strKey, Int32 f_nContractType)
        {
            // A -1 from the worksheet window-limit check stops the method before any form is
            // created.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            TickerPlant_UI.CFrmGetQuotes l_objFrmGetQuotes = new TickerPlant_UI.CFrmGetQuotes();
            // Keeps the form's size from right after construction so it can be put back after
            // processing and before the form is shown.
            System.Drawing.Size l_objSize = l_objFrmGetQuotes.Size;
            TickerPlant_UI.frmUIBase l_objFrmBase = l_objFrmGetQuotes;
            // Each Get Quote form's ProcessMessage is added to the shared multicast pump delegate,
            // so broadcast data reaches every open quote window. The first form assigns the
            // delegate and later forms are combined into it.
            if (m_objMasterDelegateToPumpData == null)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmGetQuotes.ProcessMessage);
            }
            else
            {
                m_objDelegateToPumpData l_objAddDelegate = new m_objDelegateToPumpData(l_objFrmGetQuotes.ProcessMessage);
                m_objMasterDelegateToPumpData = m_objMasterDelegateToPumpData + l_objAddDelegate;
            }
            l_objFrmGetQuotes.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            l_objFrmGetQuotes.MaximizeWindowEvent += ControlWindowSize;
            l_objFrmGetQuotes.m_eventProcessMenuItemSaveWorkSpace += ProcessMenuItemSaveWorkSpace;
            l_objFrmGetQuotes.m_eventOnZOrderChangeOnActivate += AddOrUpdateMdiChildrenZOrderHash;
            l_objFrmGetQuotes.m_eventOnZOrderChangeOnClose += GeneralWindow_MDIChildrenZOrderChangeEvent;
            l_objFrmGetQuotes.m_eventFloatWindow += GeneralWindow_MDIChildrenFloatedEvent;
            l_objFrmGetQuotes.m_eventUnFloatWindow += GeneralWindow_MDIChildrenUnFloatedEvent;
            l_objFrmGetQuotes.GetWebServiceDataEvent += GetMessageFromWebServiceInterface;
            // The form is made an MDI child of this terminal before any key is processed.
            l_objFrmGetQuotes.MdiParent = this;
            l_objFrmGetQuotes.m_eventFillQuoteInfo += new TickerPlant_UI.CFrmGetQuotes.m_objFillQuoteInfo(m_objFrmGetQuote_m_eventFillQuoteInfo);
            l_objFrmGetQuotes.BcastDeleteRequestevent += new TickerPlant_UI.CFrmGetQuotes.BcastDeleteRequest(m_objFrmGetQuote_BcastDeleteRequestevent);
            l_objFrmGetQuotes.OnUIPictureChangeEvent += AddOrUpdateMdiChildrenZOrderHash;
            l_objFrmGetQuotes.MDIChildrenZOrderChangeEvent += GeneralWindow_MDIChildrenZOrderChangeEvent;
            l_objFrmGetQuotes.m_eventProcessGetQuoteInfo += l_objFrmGetQuote_m_eventProcessGetQuoteInfo;

            l_objFrmBase.m_eventCopyObject += CopyObject;
            l_objFrmBase.m_eventCutObject += CutObject;
            l_objFrmGetQuotes.m_eventLinked += f_objfrm_m_eventBtnClickLinked;
            l_objFrmGetQuotes.m_eventUnlinked += f_objfrm_m_eventBtnClickUnlinked;
            l_objFrmGetQuotes.m_eventProcessGetQuoteOnSymbolSearch += new TickerPlant_UI.CFrmGetQuotes.m_ProcessGetQuoteOnSymbolSearch(l_objFrmGetQuote_m_eventProcessGetQuoteOnSymbolSearch);
            // Key and contract type are stored on the form before ProcessGetQuoteInfo, which
            // receives the form itself.
            l_objFrmGetQuotes.KeyInfo = f_strKey;
            l_objFrmGetQuotes.ContractTypeInfo = f_nContractType;

            // An empty or null key opens a blank Get Quote window, which is not processed and not
            // added to m_objGetQuoteHash.
            if (l_objFrmGetQuotes.KeyInfo != "" && l_objFrmGetQuotes.KeyInfo != null)
            {
                if (-1 == ProcessGetQuoteInfo(l_objFrmGetQuotes, l_objFrmGetQuotes.KeyInfo, null))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "ReadWorkSpaceXml:ProcessGetQuoteInfo()",
                        "ProcessGetQuoteInfo() failed", (Int16)CErrorLog.enumErrorLevel.High);
                    // On failure the form's ProcessMessage is removed from the pump delegate
                    // before the form is disposed. Removing a new delegate instance works because
                    // delegates with the same target and method compare equal.
                    m_objMasterDelegateToPumpData -= new m_objDelegateToPumpData(l_objFrmGetQuotes.ProcessMessage);
                    l_objFrmGetQuotes.Dispose();
                    return;
                }

                // The key is recorded only once, however many quote windows open on it. The Get
                // Quote delete handler removes it again when the first of them releases it.
                if (!m_objGetQuoteHash.ContainsKey(f_strKey))
                {
                    m_objGetQuoteHash.Add(f_strKey, f_strKey);
                }

                if (l_objFrmGetQuotes.Parent != null)
                {
                    // The size captured after construction is reapplied here, undoing any resizing
                    // done during processing, and the form is shown only while it has a parent.
                    l_objFrmGetQuotes.Size = l_objSize;
                    l_objFrmGetQuotes.Show();
                }
            }
            else if (l_objFrmGetQuotes.Parent != null)
            {
                l_objFrmGetQuotes.Show();
            }
        }
        #endregion GetQuote
    }
}
