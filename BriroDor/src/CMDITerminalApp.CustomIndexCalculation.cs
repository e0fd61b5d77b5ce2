/*
 * Manages user-defined custom indices on this form. It resolves each index's constituent scrip
 * keys from a profile file and subscribes them within the market-watch broadcast limit. On each
 * constituent tick it recalculates the index value and publishes it to open windows, and it tears
 * the index down when its last user leaves. Four tables are shared: a user count per index name, a
 * per-index table of plain and message-type keys, a reverse mapping from scrip key to index names,
 * and a temporary cache of details read from file. CheckCustomIndexProfileIntegrity must run
 * before CheckAndAddCustomIndex, since it fills the cache that the add consumes.
 * ProcessCustomIndexDelBCastRequest lowers the count and dismantles the index at zero, and
 * DeleteAndReapplyCustomIndex chains delete, check and add to rebuild an index while keeping its
 * count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Resources;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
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
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using Tickerplant_CustomIndex;

namespace BriroDor
{
    /// <summary>
    /// Summary description for MDITerminalApp.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Custom Index constants
        /// <summary>
        /// Error code passed to every CErrorLog.WriteLog call in this part of the class.
        /// </summary>
        private const short CUSTOM_INDEX_LOG_ERROR_CODE = 45;
        /// <summary>
        /// Header values stamped on every custom index message built here: both the live value in
        /// PushDataToCustomIndexCalculation and the zeroed one in DeleteAndReapplyCustomIndex.
        /// </summary>
        private const int CUSTOM_INDEX_MSG_SEGMENT_ID = 10001;
        private const int CUSTOM_INDEX_MSG_INSTRUMENT_TYPE = 1;
        private const int CUSTOM_INDEX_MSG_CODE = 1;
        /// <summary>
        /// Deletion type passed to ProcessCustomIndexDelBCastRequest,
        /// SendBcastDeleteRequestToServer and ProcessBCastIndicesDeleteReq.
        /// </summary>
        private const int CUSTOM_INDEX_BCAST_DELETION = 1;
        /// <summary>
        /// Compared with the third '|' field of a key in its message-type form, in
        /// ProcessCustomIndexDelBCastRequest. Type 1 sorts a constituent into the equity keys and
        /// type 2 into the index keys before deletion requests are sent.
        /// </summary>
        private const int CUSTOM_INDEX_EQ_TOUCHLINE_TYPE = 1;
        private const int CUSTOM_INDEX_INDEX_TOUCHLINE_TYPE = 2;
        /// <summary>
        /// Segment ids from which ProcessTouchlineInfoForCustomIndex can read prices. NSECM and
        /// MCX_SE also select which extra key fields GetCustomIndexKeycollectionForIntegrity reads.
        /// </summary>
        private const int CUSTOM_INDEX_BSECM_SEGMENT_ID = 3;
        private const int CUSTOM_INDEX_NSECM_SEGMENT_ID = 4;
        private const int CUSTOM_INDEX_MCX_SE_SEGMENT_ID = 34;
        /// <summary>
        /// Instrument types accepted within those segments: 1 for BSECM and NSECM, and 3 for
        /// MCX_SE.
        /// </summary>
        private const int CUSTOM_INDEX_SCRIP_EQ_INSTRUMENT = 1;
        private const int CUSTOM_INDEX_COMMODITY_FUTURE_INSTRUMENT = 3;
        /// <summary>
        /// Message code required for BSECM and MCX_SE ticks; NSECM ticks are not filtered by
        /// message code.
        /// </summary>
        private const int CUSTOM_INDEX_MARKET_PICTURE_MSG_CODE = 1;
        #endregion Custom Index constants

        # region Custom Index functions

        /// <summary>
        /// Returns 0 when the index's constituent keys can be resolved and subscribing the ones not
        /// yet broadcast stays within the market-watch limit. Otherwise it returns -1 after logging
        /// or showing a message. For an index not yet active, the key lookup also reads the profile
        /// file and leaves its details in m_objHashCustomIndexCalcDetailsTemp, which
        /// CheckAndAddCustomIndex needs, so this call must come first.
        /// </summary>
        public short CheckCustomIndexProfileIntegrity(string f_strCustomIndexSymbol)
        {
            try
            {
                ArrayList CustomIndexKeyCollection = new ArrayList();
                // Fails the whole check when any constituent cannot be resolved on one of the
                // preferred exchanges, or when its share details cannot be read.
                if (-1 == GetCustomIndexKeycollectionForIntegrity(f_strCustomIndexSymbol, ref CustomIndexKeyCollection))
                {
                    return -1;
                }
                int nUnsubscribedKeyCount = 0;
                // Counts the keys for which IsKeyExistForFixedBCast returns 0; each of these would
                // need a new subscription. Keys already broadcast cost nothing against the limit.
                for (int i = 0; i < CustomIndexKeyCollection.Count; i++)
                {
                    string l_strKeyInfo = CustomIndexKeyCollection[i].ToString();
                    string l_strKeyWithoutMsgType = GetKeyWithMsgCode(l_strKeyInfo);
                    string[] arrKeyinfo = l_strKeyInfo.Split('|');
                    Convert.ToInt32(arrKeyinfo[0]);
                    Convert.ToInt32(arrKeyinfo[1]);
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKeyInfo.Trim()))
                        nUnsubscribedKeyCount++;
                }
                // Example: 95 broadcasts already sent plus 8 unsubscribed constituents, against a
                // limit of 100, gives 103 > 100, so the user sees the message and -1 is returned.
                // With 5 unsubscribed the sum is exactly 100 and passes, since only exceeding the
                // limit fails.
                if (m_nBCastSentForMarketWatch + nUnsubscribedKeyCount > m_nMaxBCastLimitFoMarketwatch)
                {
                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                // Any exception ends here with -1. That includes a key with fewer than two '|'
                // fields, or a first or second field that is not numeric.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOMINDEXAPP, " CheckCustomIndexProfileIntegrity()", ex.Message, CUSTOM_INDEX_LOG_ERROR_CODE);
                return -1;
            }

        }

        /// <summary>
        /// Activates an index, or adds one more user to an index already active;
        /// m_objCustomIndexCountHashtable holds the number of users. The index is built from cached
        /// details only when it is missing from the info table and details are waiting in the temp
        /// cache. On every other path that does not return -1, only the count changes. Returns 0 on
        /// success, or -1 on a limit breach, a data-store failure or an exception.
        /// </summary>
        public short CheckAndAddCustomIndex(string f_strCustomIndex)
        {
            try
            {
                // The ASCII bytes of the name are the key the data store uses for this index's
                // calculation record.
                Byte[] byCustomIndexArr = Encoding.ASCII.GetBytes(f_strCustomIndex);

                // Entered when either table lacks the index. A half-registered index, with a count
                // but no keys or keys but no count, is therefore rebuilt or recounted here.
                if (false == m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndex) || false == m_objCustomIndexCountHashtable.ContainsKey(f_strCustomIndex))
                {
                    // A count left without its key table is dropped, so the count restarts at 1 at
                    // the end of the method.
                    if (true == m_objCustomIndexCountHashtable.ContainsKey(f_strCustomIndex))
                    {
                        m_objCustomIndexCountHashtable.Remove(f_strCustomIndex);
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " CheckAndAddCustomIndex()", "Not removed from Count Hashtable ", CUSTOM_INDEX_LOG_ERROR_CODE);
                    }


                    // Needs the details cached by GetCustomIndexKeycollectionForIntegrity under
                    // the same name. If the profile was never checked, nothing is built and only
                    // the count is set below.
                    if (false == m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndex) && true == m_objHashCustomIndexCalcDetailsTemp.ContainsKey(f_strCustomIndex))
                    {
                        CustomIndexCalcDetails objCustomIndexCalcDetails = m_objHashCustomIndexCalcDetailsTemp[f_strCustomIndex];
                        int nUnsubscribedKeyCount = 0;
                        ArrayList l_KeyCollection = new ArrayList();
                        ArrayList CustomIndexKeyCollection = new ArrayList();
                        List<CustomIndexCalcScripKeys> l_objkeycollection = new List<CustomIndexCalcScripKeys>();
                        // Collects the plain scrip key of each constituent as stored in the cached
                        // details.
                        foreach (CustomIndexCalcScripDetails objSpreadScripDetails in objCustomIndexCalcDetails.m_objIndexDetailsHashTable.Values)
                        {
                            l_KeyCollection.Add(objSpreadScripDetails.ScripKey);
                        }

                        // Each key is paired with its message-code form. The plain form indexes
                        // the mapping tables and the limit check. The message-code form is what
                        // ProcessPortfolioInfo receives, and what
                        // ProcessCustomIndexDelBCastRequest later parses for the touchline type.
                        for (int i = 0; i < l_KeyCollection.Count; i++)
                        {
                            string l_strKeyInfo = l_KeyCollection[i].ToString();
                            string l_strKeyWithomMsgCode = GetKeyWithMsgCode(l_strKeyInfo);
                            CustomIndexKeyCollection.Add(l_strKeyWithomMsgCode);

                            l_objkeycollection.Add(new CustomIndexCalcScripKeys(l_strKeyInfo, l_strKeyWithomMsgCode));

                            if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strKeyInfo.Trim()))
                                nUnsubscribedKeyCount++;
                        }
                        // Same limit rule as CheckCustomIndexProfileIntegrity, checked again
                        // against the broadcast count at the time of this call. On failure the
                        // temp details stay cached and nothing is registered.
                        if (m_nBCastSentForMarketWatch + nUnsubscribedKeyCount > m_nMaxBCastLimitFoMarketwatch)
                        {
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return -1;
                        }
                        // The calculation record is created in the data store before any table
                        // here is touched. A failure therefore leaves the tables and the temp
                        // cache as they were.
                        if (-1 == m_objCustomIndexDataInfo.AddorUpdateCustomIndexCalculationRecord(byCustomIndexArr, objCustomIndexCalcDetails))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PushDataToCustomIndexCalculation()", " CalculateIndexValue() Failed .", CUSTOM_INDEX_LOG_ERROR_CODE);
                            return -1;

                        }
                        // The cached details are consumed here, so a later add must run the
                        // profile check again to refill the cache.
                        m_objHashCustomIndexCalcDetailsTemp.Remove(f_strCustomIndex);

                        if (m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndex))
                        {
                            m_objCustomIndexInfoHashtable.Remove(f_strCustomIndex);
                        }

                        // Built from the key pairs, keeping the first entry when plain keys
                        // repeat. A scrip listed twice in the profile therefore appears once in
                        // the index's key table.
                        Dictionary<string, CustomIndexCalcScripKeys> DupHash = new Dictionary<string, CustomIndexCalcScripKeys>();


                        for (int i = 0; i < l_objkeycollection.Count; i++)
                        {
                            if (false == DupHash.ContainsKey(l_objkeycollection[i].m_strKey))
                            {
                                DupHash.Add(l_objkeycollection[i].m_strKey, new CustomIndexCalcScripKeys(l_objkeycollection[i].m_strKey, l_objkeycollection[i].m_strKeyWithMsgType));
                            }
                            // Reverse mapping used by PushDataToCustomIndexCalculation: each plain
                            // key lists every active index that contains it, with no index name
                            // repeated.
                            if (m_objScripKeyToCustomIndexMappingHashtable.ContainsKey(l_objkeycollection[i].m_strKey))
                            {
                                if (false == m_objScripKeyToCustomIndexMappingHashtable[l_objkeycollection[i].m_strKey].Contains(f_strCustomIndex))
                                    m_objScripKeyToCustomIndexMappingHashtable[l_objkeycollection[i].m_strKey].Add(f_strCustomIndex);
                            }
                            else
                            {
                                List<string> arrCustomIndex = new List<string>();
                                arrCustomIndex.Add(f_strCustomIndex);
                                m_objScripKeyToCustomIndexMappingHashtable.Add(l_objkeycollection[i].m_strKey, arrCustomIndex);
                            }
                        }

                        if (false == m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndex))
                        {
                            m_objCustomIndexInfoHashtable.Add(f_strCustomIndex, DupHash);
                        }
                        else
                        {
                            m_objCustomIndexInfoHashtable[f_strCustomIndex] = DupHash;
                        }
                        // Runs after all tables are filled, passing the message-code keys and an
                        // empty second argument.
                        ProcessPortfolioInfo(CustomIndexKeyCollection, "");

                    }
                }
                // Reached on every path that did not return early, including when the index was
                // already fully registered. The first registration sets 1, each further call adds
                // 1, and ProcessCustomIndexDelBCastRequest decrements it.
                if (false == m_objCustomIndexCountHashtable.ContainsKey(f_strCustomIndex))
                {
                    m_objCustomIndexCountHashtable.Add(f_strCustomIndex, 1);
                }
                else
                {
                    // Table values are stored as objects, hence the cast; for example, a stored 2
                    // becomes 3.
                    m_objCustomIndexCountHashtable[f_strCustomIndex] = (int)m_objCustomIndexCountHashtable[f_strCustomIndex] + 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " CheckAndAddCustomIndex()", ex.Message.ToString(), CUSTOM_INDEX_LOG_ERROR_CODE);
                return -1;
            }
        }

        public void DeleteCustomIndex(string f_strCustomIndex)
        {
            try
            {

                if (m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndex))
                {
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " DeleteCustomIndex()", ex.Message.ToString(), CUSTOM_INDEX_LOG_ERROR_CODE);
            }
        }

        /// <summary>
        /// Called once per incoming tick with that tick's plain key. For each active index listing
        /// the key, it reads the price, updates that constituent, recalculates the index and
        /// publishes its value. Keys in no index are ignored. An exception stops processing of the
        /// remaining indices for this tick and is only logged.
        /// </summary>
        public void PushDataToCustomIndexCalculation(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            try
            {
                if (m_objScripKeyToCustomIndexMappingHashtable.ContainsKey(f_strKeyInfo))
                {
                    CCustomIndexCalcScripTouchlineData l_objSpreadCalcScripTouchlineData;
                    string f_strCustomIndexSymbol;
                    byte[] byCustomIndexSymbol;
                    double curIndex = 0;
                    double curLTP = 0;
                    List<string> f_objCustomIndexKeyList = m_objScripKeyToCustomIndexMappingHashtable[f_strKeyInfo];
                    // One tick can feed several indices; the touchline is parsed again for each of
                    // them.
                    for (int i = 0; i < f_objCustomIndexKeyList.Count; i++)
                    {
                        f_strCustomIndexSymbol = f_objCustomIndexKeyList[i];
                        byCustomIndexSymbol = Encoding.ASCII.GetBytes(f_strCustomIndexSymbol);

                        // Reset for each index, so a value computed for the previous index is
                        // never published for this one.
                        curIndex = 0;
                        // Also checked against the index's own key table, which is kept alongside
                        // the reverse mapping rather than derived from it.
                        if (m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndexSymbol))
                        {
                            Dictionary<string, CustomIndexCalcScripKeys> CustomIndexHash = m_objCustomIndexInfoHashtable[f_strCustomIndexSymbol];
                            if (CustomIndexHash.ContainsKey(f_strKeyInfo))
                            {
                                CustomIndexCalcScripKeys objSpreadCalcScripKeys = CustomIndexHash[f_strKeyInfo];
                                l_objSpreadCalcScripTouchlineData = new CCustomIndexCalcScripTouchlineData();
                                // A return of -1 means the tick could not be decoded, and this
                                // index is skipped without logging.
                                if (-1 != ProcessTouchlineInfoForCustomIndex(f_objGeneralMessage, ref l_objSpreadCalcScripTouchlineData))
                                {
                                    curLTP = (double)l_objSpreadCalcScripTouchlineData.m_nLTP;
                                    // Non-positive prices are not fed into the calculation, so a
                                    // zero close rate leaves the index's stored constituent value
                                    // unchanged.
                                    if (curLTP <= 0)
                                        continue;

                                    CustomIndexCalcScripDetails objCustomIndexCalcScripDetails = new CustomIndexCalcScripDetails();
                                    objCustomIndexCalcScripDetails.ScripKey = f_strKeyInfo;
                                    objCustomIndexCalcScripDetails.CurrentLTP = curLTP;

                                    // Stores this constituent's latest price in the data store's
                                    // record for the index before the whole index is recalculated.
                                    if (-1 == m_objCustomIndexDataInfo.UpdateCustomIndexCalcScripValue(byCustomIndexSymbol, objCustomIndexCalcScripDetails))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PushDataToCustomIndexCalculation()", " AddorUpdateCustomIndexDetail() Failed .", CUSTOM_INDEX_LOG_ERROR_CODE);
                                        continue;
                                    }
                                    // A data-store failure for one index is logged, and the loop
                                    // moves on to the next index.
                                    if (-1 == m_objCustomIndexDataInfo.CalculateIndexValue(byCustomIndexSymbol, ref curIndex))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PushDataToCustomIndexCalculation()", " CalculateIndexValue() Failed .", CUSTOM_INDEX_LOG_ERROR_CODE);
                                        continue;
                                    }
                                    // A zero result is not published, so windows keep the last
                                    // nonzero value.
                                    if (curIndex != 0)
                                    {
                                        CTickerPlantTickerCustomIndexInfo TptickerCustomIndexInfo = new CTickerPlantTickerCustomIndexInfo();

                                        TptickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CUSTOM_INDEX_MSG_SEGMENT_ID;
                                        TptickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CUSTOM_INDEX_MSG_INSTRUMENT_TYPE;
                                        TptickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode = CUSTOM_INDEX_MSG_CODE;


                                        // The name bytes go into the fixed m_btIndexName buffer
                                        // from offset 0. A name longer than that buffer makes
                                        // BlockCopy throw, which ends this tick's processing in
                                        // the catch.
                                        Buffer.BlockCopy(byCustomIndexSymbol, 0, TptickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, byCustomIndexSymbol.Length);
                                        TptickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue
                                            = Convert.ToInt32(Math.Round(curIndex, 2) * 100);
                                        // Only the current value is carried; open, low and high go
                                        // out as 0.
                                        TptickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nOpenIndexValue = 0;
                                        TptickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nLowIndexValue = 0;
                                        TptickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nHighIndexValue = 0;

                                        // The index message takes the timestamp of the tick that
                                        // triggered it.
                                        TptickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = (int)l_objSpreadCalcScripTouchlineData.m_nMsgTimeStamp;

                                        // The message is stored in the data store before it is
                                        // broadcast; if storing fails, windows are not updated for
                                        // this index.
                                        if (-1 == m_objCustomIndexDataInfo.AddorUpdateCustomIndexDetail(TptickerCustomIndexInfo))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PushDataToCustomIndexCalculation()", " AddorUpdateCustomIndexDetail() Failed .", CUSTOM_INDEX_LOG_ERROR_CODE);
                                            continue;
                                        }

                                        CGeneralMessage objGeneralMessage = (CGeneralMessage)TptickerCustomIndexInfo;

                                        // A send failure is only logged; later indices for the
                                        // same tick are still processed.
                                        if (-1 == SendMarketWatchDataToAllActiveWindows(objGeneralMessage))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " PushDataToCustomIndexCalculation()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BSE_EQ_MARKET_PICTURE_MSG_CODE>.", CUSTOM_INDEX_LOG_ERROR_CODE);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOMINDEXAPP, " PushDataToCustomIndexSymbolCalculation()", ex.Message.ToString(), CUSTOM_INDEX_LOG_ERROR_CODE);
            }
        }

        /// <summary>
        /// Reads the price and timestamp from a tick for three feeds: BSECM equity market picture,
        /// NSECM equity touchline and MCX_SE commodity future market picture. The ref argument is
        /// replaced by a new object. An unmatched segment, instrument or message code falls through
        /// and returns 0, with nothing set beyond what the constructor sets, so 0 does not
        /// guarantee a price was read.
        /// </summary>
        private short ProcessTouchlineInfoForCustomIndex(CGeneralMessage f_objGeneralMessage, ref CCustomIndexCalcScripTouchlineData l_objCustomIndexCalcScripTouchlineData)
        {
            try
            {
                l_objCustomIndexCalcScripTouchlineData = new CCustomIndexCalcScripTouchlineData();
                CMarketWatchDataInfo l_objMarketWatchDataInfo = new CMarketWatchDataInfo();
                int nSegmentTypeId = f_objGeneralMessage.GetSegmentId();
                int nInstrumentId = f_objGeneralMessage.GetInstrumentType();
                int nMsgCode = f_objGeneralMessage.GetMsgCode();

                // Nested switches route by segment, then instrument type, then message code. Each
                // matched case casts the message to its concrete feed type, so a message whose ids
                // match but whose type differs throws, and the catch returns -1.
                switch (nSegmentTypeId)
                {
                    case CUSTOM_INDEX_BSECM_SEGMENT_ID:
                        {
                            switch (nInstrumentId)
                            {
                                case CUSTOM_INDEX_SCRIP_EQ_INSTRUMENT:
                                    {
                                        switch (nMsgCode)
                                        {
                                            case CUSTOM_INDEX_MARKET_PICTURE_MSG_CODE:
                                                {
                                                    l_objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                                    string l_strKey = "";
                                                    CTickerPlantBSEEQMarketPictureInfo objTptickerEqInfo = (CTickerPlantBSEEQMarketPictureInfo)f_objGeneralMessage;
                                                    // Only the -1 result of key creation is acted on
                                                    // here: a failure returns -1 before any price is
                                                    // read.
                                                    if (-1 == CBSEEQMarketPictureInfo.CreateKey(objTptickerEqInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objTptickerEqInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objTptickerEqInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode, ref l_strKey))
                                                    {
                                                        return -1;
                                                    }
                                                    l_objMarketWatchDataInfo.CopyFrom(objTptickerEqInfo);
                                                    // The close rate is held in hundredths: 125050
                                                    // becomes 1250.5.
                                                    l_objCustomIndexCalcScripTouchlineData.m_nLTP = (double)l_objMarketWatchDataInfo.m_nCloseRate * 1 / 100;
                                                    l_objCustomIndexCalcScripTouchlineData.m_nMsgTimeStamp = l_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                    case CUSTOM_INDEX_NSECM_SEGMENT_ID:
                        {
                            switch (nInstrumentId)
                            {
                                // Unlike the BSECM and MCX_SE branches, no message-code check is
                                // made here. Any NSECM message with instrument type 1 is treated
                                // as an equity touchline.
                                case CUSTOM_INDEX_SCRIP_EQ_INSTRUMENT:
                                    {
                                        string l_strKey;
                                        l_objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        CTickerPlantNSEEQTouchline objLorvaDexNSEEQMPInfo = (CTickerPlantNSEEQTouchline)f_objGeneralMessage;
                                        l_strKey = "";
                                        if (-1 == CNSEEQTouchlineDetail.CreateKey(objLorvaDexNSEEQMPInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objLorvaDexNSEEQMPInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objLorvaDexNSEEQMPInfo.m_nFTCode, objLorvaDexNSEEQMPInfo.m_btSeries, objLorvaDexNSEEQMPInfo.m_btMarketType, ref l_strKey))
                                        {
                                            return -1;
                                        }
                                        l_objMarketWatchDataInfo.CopyFrom(objLorvaDexNSEEQMPInfo);
                                        l_objCustomIndexCalcScripTouchlineData.m_nLTP = (double)l_objMarketWatchDataInfo.m_nCloseRate * 1 / 100;
                                        l_objCustomIndexCalcScripTouchlineData.m_nMsgTimeStamp = l_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                                    }
                                    break;
                            }
                        }
                        break;
                    case CUSTOM_INDEX_MCX_SE_SEGMENT_ID:
                        {
                            switch (nInstrumentId)
                            {
                                case CUSTOM_INDEX_COMMODITY_FUTURE_INSTRUMENT:
                                    {
                                        switch (nMsgCode)
                                        {
                                            case CUSTOM_INDEX_MARKET_PICTURE_MSG_CODE:
                                                {
                                                    l_objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                                    CTickerPlantMCXSEEQTouchline objLorvaDexMcxSxEqTouchline = (CTickerPlantMCXSEEQTouchline)f_objGeneralMessage;
                                                    string l_strKey = "";
                                                    // The MCX_SE key also includes the series and the
                                                    // market type.
                                                    if (-1 == CMCXSEEQTouchlineDetail.CreateKey(objLorvaDexMcxSxEqTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objLorvaDexMcxSxEqTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objLorvaDexMcxSxEqTouchline.m_nFTCode, objLorvaDexMcxSxEqTouchline.m_btSeries, objLorvaDexMcxSxEqTouchline.m_nMarketType, ref l_strKey))
                                                    {
                                                        return -1;
                                                    }
                                                    l_objMarketWatchDataInfo.CopyFrom(objLorvaDexMcxSxEqTouchline);
                                                    l_objCustomIndexCalcScripTouchlineData.m_nLTP = (double)l_objMarketWatchDataInfo.m_nCloseRate * 1 / 100;
                                                    l_objCustomIndexCalcScripTouchlineData.m_nMsgTimeStamp = l_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;

                }

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " ProcessTouchlineInfoForCustomIndex()", ex.Message.ToString(), CUSTOM_INDEX_LOG_ERROR_CODE);
                return -1;
            }
        }


        /// <summary>
        /// Rebuilds an active index from its profile file while keeping its user count. It saves
        /// the count, forces it to 1, tears the index down, publishes a zeroed value, re-reads and
        /// re-adds the index, then restores the saved count. Example: a count of 3 becomes 1, drops
        /// to 0 in ProcessCustomIndexDelBCastRequest, is recreated as 1 by CheckAndAddCustomIndex
        /// and is set back to 3. Nothing happens when the index is not active or no counts exist.
        /// </summary>
        public void DeleteAndReapplyCustomIndex(string f_strCustomIndex)
        {
            try
            {
                if (m_objCustomIndexCountHashtable.Count > 0 && m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndex))
                {
                    int l_nCountToRestore = Convert.ToInt32(m_objCustomIndexCountHashtable[f_strCustomIndex]);
                    // With the count at 1, the single decrement in
                    // ProcessCustomIndexDelBCastRequest reaches 0 and triggers full removal rather
                    // than just lowering the count.
                    m_objCustomIndexCountHashtable[f_strCustomIndex] = 1;

                    ArrayList CustomIndexKeyCollection = new ArrayList();
                    Byte[] byCustomIndxArr = Encoding.ASCII.GetBytes(f_strCustomIndex);
                    string l_strKeyInfo = "";
                    // The request key built here must carry the index name as its fourth '|'
                    // field, since ProcessCustomIndexDelBCastRequest reads the name from that
                    // field.
                    if (-1 == CCustomIndexTouchlineInfo.CustomIndexCreateKey(byCustomIndxArr, ref l_strKeyInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, "DeleteAndReapplyCustomIndex()", "CCustomIndexTouchlineInfo.CustomIndexCreateKey() Failed", CUSTOM_INDEX_LOG_ERROR_CODE);
                        m_objCustomIndexCountHashtable[f_strCustomIndex] = l_nCountToRestore;
                        return;
                    }
                    CustomIndexKeyCollection.Add(l_strKeyInfo);
                    if (-1 == ProcessCustomIndexDelBCastRequest(CustomIndexKeyCollection, CUSTOM_INDEX_BCAST_DELETION))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "DeleteAndReapplyCustomIndex()", " ProcessCustomIndexDelBCastRequest() Failed.", CUSTOM_INDEX_LOG_ERROR_CODE);
                        return;
                    }
                    // Removes the calculation record; ProcessCustomIndexDelBCastRequest has
                    // already deleted the index record itself.
                    m_objCustomIndexDataInfo.DeleteCustomIndexCalculationRecord(byCustomIndxArr);

                    // A zero-valued message with timestamp 0 is stored and sent to all windows.
                    // Displays show 0 until the re-added index produces a new value.
                    CTickerPlantTickerCustomIndexInfo TptickerSpreadInfo = new CTickerPlantTickerCustomIndexInfo();

                    TptickerSpreadInfo.m_objTickerPlantMsgHeader.m_nSegmentId = CUSTOM_INDEX_MSG_SEGMENT_ID;
                    TptickerSpreadInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = CUSTOM_INDEX_MSG_INSTRUMENT_TYPE;
                    TptickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgCode = CUSTOM_INDEX_MSG_CODE;

                    TptickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = 0;

                    Buffer.BlockCopy(byCustomIndxArr, 0, TptickerSpreadInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, byCustomIndxArr.Length);
                    TptickerSpreadInfo.m_objTickerPlantTickerCustomIndexDetail.m_nIndexValue
                        = 0;
                    TptickerSpreadInfo.m_objTickerPlantTickerCustomIndexDetail.m_nOpenIndexValue = 0;
                    TptickerSpreadInfo.m_objTickerPlantTickerCustomIndexDetail.m_nHighIndexValue = 0;
                    TptickerSpreadInfo.m_objTickerPlantTickerCustomIndexDetail.m_nLowIndexValue = 0;
                    TptickerSpreadInfo.m_objTickerPlantTickerCustomIndexDetail.m_nPrevCloseIndexValue = 0;

                    if (-1 == m_objCustomIndexDataInfo.AddorUpdateCustomIndexDetail(TptickerSpreadInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " DeleteAndReapplyCustomIndex()", " AddorUpdateCustomIndexDetail() Failed .", CUSTOM_INDEX_LOG_ERROR_CODE);
                        return;
                    }

                    CGeneralMessage objGeneralMessage = (CGeneralMessage)TptickerSpreadInfo;

                    if (-1 == SendMarketWatchDataToAllActiveWindows(objGeneralMessage))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " DeleteAndReapplyCustomIndex()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BSE_EQ_MARKET_PICTURE_MSG_CODE>.", CUSTOM_INDEX_LOG_ERROR_CODE);
                        return;
                    }
                    // The teardown removed the info entry, so this call re-reads the profile file.
                    // It also rechecks the subscription limit and refills the temp cache for the
                    // next call.
                    if (-1 == CheckCustomIndexProfileIntegrity(f_strCustomIndex))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DeleteAndReapplyCustomIndex()", "CheckCustomIndexIntegrity() Failed", CUSTOM_INDEX_LOG_ERROR_CODE);
                        m_objCustomIndexCountHashtable[f_strCustomIndex] = l_nCountToRestore;
                        return;
                    }
                    // Consumes the refreshed cache and rebuilds the tables, mappings and
                    // subscriptions with a count of 1.
                    if (-1 == CheckAndAddCustomIndex(f_strCustomIndex))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DeleteAndReapplyCustomIndex()", "CheckAndAddCustomIndex() Failed", CUSTOM_INDEX_LOG_ERROR_CODE);
                        m_objCustomIndexCountHashtable[f_strCustomIndex] = l_nCountToRestore;
                        return;
                    }
                    if (m_objCustomIndexCountHashtable.ContainsKey(f_strCustomIndex))
                    {
                        // Restore the user count saved before the teardown. CheckAndAddCustomIndex
                        // has just recreated the entry with a count of 1, so this overwrites it.
                        // Failures in key creation, the integrity check or the re-add restore it
                        // before returning.
                        m_objCustomIndexCountHashtable[f_strCustomIndex] = l_nCountToRestore;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "DeleteAndReapplyCustomIndex()", ex.Message, CUSTOM_INDEX_LOG_ERROR_CODE);
            }
        }

        /// <summary>
        /// Decrements the user count of each listed index. When a count reaches zero, it removes
        /// the index from the reverse mapping, sends broadcast deletions for its constituents,
        /// clears its info and count entries and deletes its data-store record. Returns 0 even for
        /// keys whose index is unknown; an exception stops at the failing key and returns -1.
        /// </summary>
        private short ProcessCustomIndexDelBCastRequest(ArrayList f_objCustomIndexArrayList, short f_nControlBCastType)
        {
            try
            {
                for (int i = 0; i < f_objCustomIndexArrayList.Count; i++)
                {
                    string l_strKeyInfo = f_objCustomIndexArrayList[i].ToString();
                    string[] arrKeyinfo = l_strKeyInfo.Split('|');
                    // The fourth '|'-separated field holds the index name; a key with fewer than
                    // four fields throws.
                    string l_strCustomIndexSymbol = arrKeyinfo[3];
                    if (m_objCustomIndexCountHashtable.ContainsKey(l_strCustomIndexSymbol))
                    {
                        int l_nCount = Convert.ToInt32(m_objCustomIndexCountHashtable[l_strCustomIndexSymbol]);
                        // A stored count of 0 or less is left as is, and nothing is torn down.
                        if (l_nCount > 0)
                        {
                            l_nCount--;
                            // Example: a count of 2 becomes 1 and is stored back, while a count of
                            // 1 becomes 0 and the index is dismantled.
                            if (l_nCount == 0)
                            {

                                if (m_objCustomIndexInfoHashtable.ContainsKey(l_strCustomIndexSymbol))
                                {
                                    Dictionary<string, CustomIndexCalcScripKeys> CustomIndexKeys = m_objCustomIndexInfoHashtable[l_strCustomIndexSymbol];

                                    ArrayList EqCustomIndexKeys = new ArrayList();
                                    ArrayList IdxCustomIndexKeys = new ArrayList();
                                    IDictionaryEnumerator _Enumerator = (IDictionaryEnumerator)CustomIndexKeys.GetEnumerator();
                                    while (_Enumerator.MoveNext())
                                    {
                                        CustomIndexCalcScripKeys objCustomIndexcalcScripKeys = (CustomIndexCalcScripKeys)_Enumerator.Value;

                                        // The third field of the message-type form decides which
                                        // delete path a constituent's plain key takes. Types other
                                        // than 1 and 2 are sent nowhere, though their mapping
                                        // entries are still cleared below.
                                        int l_nMsgType = Convert.ToInt32(objCustomIndexcalcScripKeys.m_strKeyWithMsgType.Split(Convert.ToChar('|'))[2]);
                                        switch (l_nMsgType)
                                        {
                                            case CUSTOM_INDEX_EQ_TOUCHLINE_TYPE:
                                                if (false == EqCustomIndexKeys.Contains(objCustomIndexcalcScripKeys.m_strKey))
                                                    EqCustomIndexKeys.Add(objCustomIndexcalcScripKeys.m_strKey);
                                                break;
                                            case CUSTOM_INDEX_INDEX_TOUCHLINE_TYPE:
                                                if (false == IdxCustomIndexKeys.Contains(objCustomIndexcalcScripKeys.m_strKey))
                                                    IdxCustomIndexKeys.Add(objCustomIndexcalcScripKeys.m_strKey);
                                                break;
                                        }

                                        // Removes this index from the constituent's
                                        // reverse-mapping list, and drops the list once no index
                                        // is left. Later ticks for the key then no longer reach
                                        // the calculation branch of
                                        // PushDataToCustomIndexCalculation.
                                        if (m_objScripKeyToCustomIndexMappingHashtable.ContainsKey(objCustomIndexcalcScripKeys.m_strKey))
                                        {
                                            if (true == m_objScripKeyToCustomIndexMappingHashtable[objCustomIndexcalcScripKeys.m_strKey].Contains(l_strCustomIndexSymbol))
                                            {
                                                m_objScripKeyToCustomIndexMappingHashtable[objCustomIndexcalcScripKeys.m_strKey].Remove(l_strCustomIndexSymbol);
                                                if (m_objScripKeyToCustomIndexMappingHashtable[objCustomIndexcalcScripKeys.m_strKey].Count == 0)
                                                {
                                                    m_objScripKeyToCustomIndexMappingHashtable.Remove(objCustomIndexcalcScripKeys.m_strKey);
                                                }
                                            }
                                        }
                                    }
                                    string[] arrEqCustomIndexKeys = new string[EqCustomIndexKeys.Count];
                                    EqCustomIndexKeys.CopyTo(arrEqCustomIndexKeys);

                                    string[] arrIdxCustomIndexKeys = new string[IdxCustomIndexKeys.Count];
                                    IdxCustomIndexKeys.CopyTo(arrIdxCustomIndexKeys);

                                    if (arrEqCustomIndexKeys.Length > 0)
                                    {
                                        // Keys for which GetTotalInstanceCount returns 0 are
                                        // blanked to "" in place. The array keeps its length and
                                        // goes to SendBcastDeleteRequestToServer with the blanks
                                        // included.
                                        for (int l_nCounter = arrEqCustomIndexKeys.Length - 1; l_nCounter >= 0; l_nCounter--)
                                        {
                                            if (m_objControlBCastMonitor.GetTotalInstanceCount(arrEqCustomIndexKeys[l_nCounter]) == 0)
                                            {
                                                arrEqCustomIndexKeys[l_nCounter] = "";
                                            }
                                        }
                                        SendBcastDeleteRequestToServer(arrEqCustomIndexKeys, CUSTOM_INDEX_BCAST_DELETION);
                                    }
                                    // Index-type keys get the same blanking and go to
                                    // ProcessBCastIndicesDeleteReq instead.
                                    if (arrIdxCustomIndexKeys.Length > 0)
                                    {
                                        for (int l_nCounter = arrIdxCustomIndexKeys.Length - 1; l_nCounter >= 0; l_nCounter--)
                                        {
                                            if (m_objControlBCastMonitor.GetTotalInstanceCount(arrIdxCustomIndexKeys[l_nCounter]) == 0)
                                            {
                                                arrIdxCustomIndexKeys[l_nCounter] = "";
                                            }
                                        }
                                        ProcessBCastIndicesDeleteReq(arrIdxCustomIndexKeys, CUSTOM_INDEX_BCAST_DELETION);
                                    }
                                }
                                // Runs at a zero count even when the info entry was missing, so
                                // the count, the info entry and the data-store record are cleared
                                // together.
                                m_objCustomIndexInfoHashtable.Remove(l_strCustomIndexSymbol);
                                m_objCustomIndexCountHashtable.Remove(l_strCustomIndexSymbol);
                                m_objCustomIndexDataInfo.DeleteCustomIndexRecord(Encoding.ASCII.GetBytes(l_strCustomIndexSymbol));
                            }
                            else
                            {
                                // A count still above zero is written back, and the index stays
                                // active.
                                m_objCustomIndexCountHashtable[l_strCustomIndexSymbol] = l_nCount;
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " ProcessCustomIndexDelBCastRequest()", ex.Message.ToString(), CUSTOM_INDEX_LOG_ERROR_CODE);
                return -1;
            }
        }

        /// <summary>
        /// Clears the four tables only; data-store records and broadcast subscriptions are not
        /// touched. Afterwards every index must pass the profile check and be added again.
        /// </summary>
        public void DeIntializeCustomIndexApp()
        {
            m_objCustomIndexCountHashtable.Clear();
            m_objCustomIndexInfoHashtable.Clear();
            m_objScripKeyToCustomIndexMappingHashtable.Clear();
            m_objHashCustomIndexCalcDetailsTemp.Clear();
        }

        /// <summary>
        /// Appends the plain scrip keys of an index's constituents to the caller's list and returns
        /// 0, or -1 on any failure; the list is not cleared first. An active index is answered from
        /// its key table. Otherwise the profile is read from file, each constituent is resolved to
        /// a key on one of three preferred exchanges and given its share capital, and the details
        /// are cached in m_objHashCustomIndexCalcDetailsTemp for CheckAndAddCustomIndex.
        /// </summary>
        public short GetCustomIndexKeycollectionForIntegrity(string f_strCustomIndexSymbol, ref ArrayList f_objArraylist)
        {
            try
            {
                if (false == m_objCustomIndexInfoHashtable.ContainsKey(f_strCustomIndexSymbol))
                {
                    CustomIndexCalcDetails l_objCustomIndexCalcDetails = new CustomIndexCalcDetails();
                    if (-1 == ReadCustomIdxFile(f_strCustomIndexSymbol, ref l_objCustomIndexCalcDetails))
                    {
                        return -1;
                    }
                    bool isKeyExists = false;
                    Dictionary<string, CustomIndexCalcScripDetails> l_objHashCustomIndexDetailsUpdated = new Dictionary<string, CustomIndexCalcScripDetails>();
                    foreach (CustomIndexCalcScripDetails l_objSpreadCalcScripDetails in l_objCustomIndexCalcDetails.m_objIndexDetailsHashTable.Values)
                    {
                        // The segment id is the first '|' field of the key stored in the profile,
                        // and it decides which extra fields are read for the lookup.
                        int SegmentId = Convert.ToInt32(l_objSpreadCalcScripDetails.ScripKey.Split(Convert.ToChar('|'))[0]);
                        int l_nFTCode = l_objSpreadCalcScripDetails.FTCode;
                        String l_strKey = "";
                        byte[] l_btSeries = null;
                        Int16 l_nExpDate = 0;
                        // NSECM keys give the series from field 4; MCX_SE keys give the expiry
                        // from field 4 and the series from field 5. For other segments the series
                        // stays null and the expiry 0.
                        if (SegmentId == CUSTOM_INDEX_NSECM_SEGMENT_ID)
                        {
                            l_btSeries = Encoding.ASCII.GetBytes(l_objSpreadCalcScripDetails.ScripKey.Split(Convert.ToChar('|'))[4]);

                        }
                        else if (SegmentId == CUSTOM_INDEX_MCX_SE_SEGMENT_ID)
                        {
                            l_nExpDate = Convert.ToInt16(l_objSpreadCalcScripDetails.ScripKey.Split(Convert.ToChar('|'))[4]);
                            l_btSeries = Encoding.ASCII.GetBytes(l_objSpreadCalcScripDetails.ScripKey.Split(Convert.ToChar('|'))[5]);

                        }
                        // Exchanges are tried in preference order 1, 2, 3, and the first that
                        // yields a key wins; l_strKey then holds that key.
                        isKeyExists = GetKeyFromPreferredExchange(l_objCustomIndexCalcDetails.PrefredExchange1, l_nFTCode, l_btSeries, l_nExpDate, ref l_strKey);
                        if (false == isKeyExists)
                        {
                            isKeyExists = GetKeyFromPreferredExchange(l_objCustomIndexCalcDetails.PrefredExchange2, l_nFTCode, l_btSeries, l_nExpDate, ref l_strKey);
                        }
                        if (false == isKeyExists)
                        {
                            isKeyExists = GetKeyFromPreferredExchange(l_objCustomIndexCalcDetails.PrefredExchange3, l_nFTCode, l_btSeries, l_nExpDate, ref l_strKey);
                        }

                        if (true == isKeyExists)
                        {
                            CLINKLIST l_objCompanyShareDetailsMasterList = new CLINKLIST();
                            // The first details object seen for an FT code is stored by reference.
                            // Writes through this dictionary below therefore change that same
                            // object, which is part of the details cached at the end.
                            if (false == l_objHashCustomIndexDetailsUpdated.ContainsKey(l_nFTCode.ToString()))
                            {
                                l_objHashCustomIndexDetailsUpdated.Add(l_nFTCode.ToString(), l_objSpreadCalcScripDetails);
                            }
                            l_objHashCustomIndexDetailsUpdated[l_nFTCode.ToString()].ScripKey = l_strKey;
                            // A failure to read the share details ends the whole lookup with -1,
                            // and nothing is cached.
                            if (-1 == m_objGlobalDataInfo.GetCompanyShareDetailsScripMasterList(l_nFTCode, ref l_objCompanyShareDetailsMasterList))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CUSTOMINDEXAPP, " GetprodInfoCollectionForIntegrity()", " GetCompanyShareDetailsScripMasterList Failed.", CUSTOM_INDEX_LOG_ERROR_CODE);
                                return -1;
                            }
                            int l_NumOfNodes = l_objCompanyShareDetailsMasterList.GetNoOfNodes();
                            // Walks the linked list with GetFirstNode and then GetNextNode. Each
                            // node overwrites the free float and issued capital, so with several
                            // nodes the last node's values remain.
                            for (int j = 0; j < l_NumOfNodes; j++)
                            {
                                CTickerPlantCompanyShareDetailsMaster l_objCompanyShareDetailsMaster = new CTickerPlantCompanyShareDetailsMaster();
                                if (j == 0)
                                {
                                    l_objCompanyShareDetailsMaster = (CTickerPlantCompanyShareDetailsMaster)l_objCompanyShareDetailsMasterList.GetFirstNode();
                                }
                                else
                                {
                                    l_objCompanyShareDetailsMaster = (CTickerPlantCompanyShareDetailsMaster)l_objCompanyShareDetailsMasterList.GetNextNode();
                                }

                                ((CustomIndexCalcScripDetails)l_objHashCustomIndexDetailsUpdated[l_nFTCode.ToString()]).CurrentFreeFloatShareCapital = l_objCompanyShareDetailsMaster.m_nFreeFloat;
                                ((CustomIndexCalcScripDetails)l_objHashCustomIndexDetailsUpdated[l_nFTCode.ToString()]).CurrentShareCapital = l_objCompanyShareDetailsMaster.m_nIssuedCapital;
                            }

                            l_objHashCustomIndexDetailsUpdated[l_nFTCode.ToString()] = l_objSpreadCalcScripDetails;

                            // The caller receives the resolved key, not the one read from file.
                            f_objArraylist.Add(l_strKey);
                        }
                        else
                        {
                            // A single constituent missing on all three exchanges fails the whole
                            // index. Keys already appended stay in the caller's list, and nothing
                            // is cached.
                            return -1;
                        }
                    }
                    // An entry already cached under this name is kept, not replaced by the fresh
                    // read. CheckAndAddCustomIndex looks the entry up by the symbol it is given,
                    // so it finds it only if IndexName equals that symbol.
                    if (false == m_objHashCustomIndexCalcDetailsTemp.ContainsKey(l_objCustomIndexCalcDetails.IndexName))
                    {
                        m_objHashCustomIndexCalcDetailsTemp.Add(l_objCustomIndexCalcDetails.IndexName, l_objCustomIndexCalcDetails);
                    }

                }
                else
                {
                    // For an active index only the plain keys from its key table are returned,
                    // with no file read and no change to the cache.
                    Dictionary<string, CustomIndexCalcScripKeys> l_objCustomIndexKeys = m_objCustomIndexInfoHashtable[f_strCustomIndexSymbol];

                    foreach (CustomIndexCalcScripKeys objCustomIndexKeyinfo in l_objCustomIndexKeys.Values)
                    {
                        f_objArraylist.Add(objCustomIndexKeyinfo.m_strKey);
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SPREADAPP, " GetSpreadSymbolKeycollectionForIntegrity()", ex.Message.ToString(), CUSTOM_INDEX_LOG_ERROR_CODE);
                return -1;
            }
        }


        #endregion Custom Index functions

    }


}
