/*
 * Replays the broadcast and query subscriptions held in shared tables, and decides how a login
 * update goes from version data. ProcessExistingEventTrackerBroadCasts walks a copy of the
 * event-tracker table, splits each pipe-separated key into segment, instrument and message type,
 * and gives a per-entry count to small helpers that repeat the matching request that many times.
 * ProcessExistingQueryBroadCasts routes the strategy query table through its overload by message
 * type. ReadVersionConfiguration fills the FTP fields from XML files. DownloadLoginVersionInfo and
 * CheckLoginVersion use the previous and current version data to install updater files and choose
 * a full or partial update.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Collections;
using System.Windows.Forms;

using System.Xml;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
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

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns 0 whenever it completes. It has no try block, so an exception from key parsing
        /// or from a handler leaves the method. Entries are dispatched by segment, then instrument
        /// type, then message type, and any combination not listed falls through a default case and
        /// is dropped.
        /// </summary>
        private short ProcessExistingEventTrackerBroadCasts()
        {
            // The loop runs over a clone because the shared table is emptied right after this and
            // can be written during the replay, and changing a Hashtable while enumerating it
            // throws InvalidOperationException. Anything added to the original during the replay
            // lands there, not in this copy.
            Hashtable l_objTemp = (Hashtable)m_objControlBCastMonitor.m_objHashEventControlBCastMonitor.Clone();
            IDictionaryEnumerator l_objEnum = l_objTemp.GetEnumerator();
            // Every 80000 entry for segment 3 shares this counter, and it is never reset inside
            // the loop, so each GetEventBCastCount call receives whatever the previous one left.
            // After the loop it sets how many times ProcessBSEIntraDayBDealCntrlBCast runs.
            int l_nLoopCounterForBSE = 0;
            // Plays the same role for the 80000 entries of segments 4 and 34 and drives the
            // ProcessNSEIntraDayBDealCntrlBCast loop. It differs from the next variable only in
            // the case of one letter, and the two are separate counters.
            int l_nLoopCounterForNSE = 0;
            // Reset to 0 before each use, so it holds a per-entry count that is passed to
            // ProcessCntrlBCast and then discarded.
            int l_nLoopCounterforNSE = 0;
            // Holds the per-entry count for the bulk-deal types and the wider broadcast types, and
            // is zeroed before each call.
            int l_nLoopCounterforFAONSE = 0;
            // Holds the per-entry count for price-analysis entries, and is reused after the main
            // loop as the index of the two trailing for loops.
            int l_nLoopCounterforCommon = 0;
            
            string l_strKey;
            string[] l_arrKey;
            int l_nSegmentId;
            int l_nInstrumentType;
            int l_nVASMsgtype;
            // The -1 and "-1" values mean the key has no such field. Only the price-analysis cases
            // overwrite them, from key parts 3 to 5, and they are reset for every entry.
            int l_nIndexFTCode = -1;
            int l_nSectorCode = -1;
            String l_strGroup = "-1";
            
            CEventControlBCastDetail l_objEventControlBCastDetail = null;


            //EventTracker Initialization
            m_objControlBCastMonitor.m_objHashEventControlBCastMonitor.Clear();
            // Reset together with the clearing of the shared table just above, so the replay
            // starts from an empty tracker table and a zero price-analysis count.
            m_nEQPriceAnalysisCount = 0;
            
            while (l_objEnum.MoveNext())
            {

                // Keys are pipe-separated, with at least segment|instrument|type. For example
                // "3|1|80001" gives segment 3, instrument 1 and type 80001. A key with fewer than
                // three parts, or with a non-numeric part, throws here.
                l_strKey = l_objEnum.Key.ToString();
                l_arrKey = l_strKey.Split(new Char[] { '|' });

                l_nSegmentId = Convert.ToInt32(l_arrKey[0]);
                l_nInstrumentType = Convert.ToInt32(l_arrKey[1]);
                l_nVASMsgtype = Convert.ToInt32(l_arrKey[2]);

                l_nIndexFTCode = -1;
                l_nSectorCode = -1;
                l_strGroup = "-1";

                // A null value is skipped. Its key has still been dropped from the shared table,
                // so that entry is lost without being replayed.
                l_objEventControlBCastDetail = (CEventControlBCastDetail)l_objEnum.Value;
                if (l_objEventControlBCastDetail != null)
                {
                    // Segments other than 2, 3, 4, 9, 34 and 35 are dropped along with their
                    // entries.
                    switch (l_nSegmentId)
                    {
                        case 3: //NSECM

                            switch (l_nInstrumentType)
                            {
                                case 1:

                                    switch (l_nVASMsgtype)
                                    {
                                        case 80000://Alerts
                                            // An 80000 entry only adds into the BSE counter here.
                                            // The requests themselves are sent once all entries
                                            // are done, by the loop after the table has been
                                            // walked.
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterForBSE);
                                            break;

                                        case 80001:
                                        case 80002:
                                        case 80003:
                                        case 80004:
                                        case 80005:
                                        case 80006:
                                        case 80013:
                                            // Zeroing the counter before the ref call makes the
                                            // count belong to this entry alone. ProcessCntrlBCast
                                            // then issues ProcessEventTrackerCntrlBCast that many
                                            // times with this type code.
                                            l_nLoopCounterforNSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforNSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforNSE);
                                            break;

                                        // These six types take the same path as the group above.
                                        // They are simply kept as a separate list of case labels.
                                        case 80018:
                                        case 80019:
                                        case 80020:
                                        case 80021:
                                        case 80022:
                                        case 80023:
                                            l_nLoopCounterforNSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforNSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforNSE);
                                            break;

                                        case 80010://Price Alerts
                                            // Price-analysis keys carry three extra parts. For
                                            // "3|1|80010|7|12|A" the index code is 7, the sector
                                            // code is 12 and the group is "A". A key without parts
                                            // 3 to 5 throws IndexOutOfRangeException.
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            // The event type is replaced by the code that the
                                            // price-analysis request is given: 80010 becomes 11,
                                            // 80011 becomes 12 and 80012 becomes 13.
                                            l_nVASMsgtype = 11;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            // Issues one ProcessEQPriceAnalysisCntrlBCast call for
                                            // each counted broadcast, each with the same index,
                                            // sector and group.
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        case 80011://Price Low
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            l_nVASMsgtype = 12;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        case 80012://Price High
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            l_nVASMsgtype = 13;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                default:
                                    break;
                            }//end l_nInstrumentType
                            break;

                        case 4: //NSEFO

                            switch (l_nInstrumentType)
                            {
                                case 1:

                                    switch (l_nVASMsgtype)
                                    {
                                        case 80000://Alerts
                                            // Unlike segment 3, an 80000 entry for this segment
                                            // adds into the NSE counter, which drives
                                            // ProcessNSEIntraDayBDealCntrlBCast after the loop.
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterForNSE);
                                            break;

                                        case 80001:
                                        case 80002:
                                        case 80003:
                                        case 80004:
                                        case 80005:
                                        case 80006:
                                        case 80013:
                                            l_nLoopCounterforNSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforNSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforNSE);
                                            break;

                                        case 80018:
                                        case 80019:
                                        case 80020:
                                        case 80021:
                                        case 80022:
                                        case 80023:
                                            l_nLoopCounterforNSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforNSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforNSE);
                                            break;

                                        case 80010://Price Alerts
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            l_nVASMsgtype = 11;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        case 80011://Price Low
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            l_nVASMsgtype = 12;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        case 80012://Price High
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            l_nVASMsgtype = 13;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                case 2:

                                    switch (l_nVASMsgtype)
                                    {
                                        // For instrument type 2 the price types and 80013 are
                                        // matched only so that they are dropped without any
                                        // request.
                                        case 80010://Price Alerts
                                            break;

                                        case 80011://Price Low
                                            break;

                                        case 80012://Price High
                                            break;

                                        case 80013:
                                            break;

                                        // Bulk-deal entries are replayed through
                                        // ProcessFAOCntrlBCast, which is not given the message
                                        // type.
                                        case 80007://BulkDeal
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessFAOCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nLoopCounterforFAONSE);
                                            break;

                                        // Other Broadcast messages
                                        case 80008:
                                        // Each of these types is replayed through the generic
                                        // path, one request per counted broadcast, and keeps its
                                        // original type code.
                                        case 80009:
                                        case 80014:
                                        case 80015:
                                        case 80016:
                                        case 80017:
                                        case 80052:
                                        case 80053:
                                        case 80054:
                                        case 80055:
                                        case 80056:
                                        case 80057:
                                        case 80058:
                                        case 80059:
                                        case 80060:
                                        case 80061:
                                        case 80062:
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforFAONSE);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                default:
                                    break;
                            }//end l_nInstrumentType
                            break;

                        case 2: //NSE CurFO

                            switch (l_nInstrumentType)
                            {
                                case 1:

                                    switch (l_nVASMsgtype)
                                    {
                                        // Segments 2, 9 and 35 follow the pattern of segment 4
                                        // instrument 2. Price types and 80013 are dropped, 80007
                                        // is a bulk deal, and the listed broadcast types go
                                        // through ProcessCntrlBCast.
                                        case 80010://Price Alerts
                                            break;

                                        case 80011://Price Low
                                            break;

                                        case 80012://Price High
                                            break;

                                        case 80013:
                                            break;

                                        case 80007://BulkDeal
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessFAOCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nLoopCounterforFAONSE);
                                            break;

                                        // Other Broadcast messages
                                        case 80008:
                                        case 80009:
                                        case 80014:
                                        case 80015:
                                        case 80016:
                                        case 80017:
                                        case 80052:
                                        case 80053:
                                        case 80054:
                                        case 80055:
                                        case 80056:
                                        case 80057:
                                        case 80058:
                                        case 80059:
                                        case 80060:
                                        case 80061:
                                        case 80062:
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforFAONSE);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                default:
                                    break;
                            }//end l_nInstrumentType
                            break;

                        case 9: //NSE Currency

                            switch (l_nInstrumentType)
                            {
                                case 1:

                                    switch (l_nVASMsgtype)
                                    {
                                        case 80010://Price Alerts
                                            break;

                                        case 80011://Price Low
                                            break;

                                        case 80012://Price High
                                            break;

                                        case 80013:
                                            break;

                                        case 80007://BulkDeal
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessFAOCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nLoopCounterforFAONSE);
                                            break;

                                        // Other Broadcast messages
                                        case 80008:
                                        case 80009:
                                        case 80014:
                                        case 80015:
                                        case 80016:
                                        case 80017:
                                        case 80052:
                                        case 80053:
                                        case 80054:
                                        case 80055:
                                        case 80056:
                                        case 80057:
                                        case 80058:
                                        case 80059:
                                        case 80060:
                                        case 80061:
                                        case 80062:
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforFAONSE);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                default:
                                    break;
                            }//end l_nInstrumentType
                            break;

                        case 34: //NSEFO CurFO

                            switch (l_nInstrumentType)
                            {
                                // In segment 34, instrument type 3 gets the full handling of
                                // segment 4 instrument 1, and its 80000 entries also feed the NSE
                                // counter.
                                case 3:

                                    switch (l_nVASMsgtype)
                                    {
                                        case 80000://Alerts
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterForNSE);
                                            break;

                                        case 80001:
                                        case 80002:
                                        case 80003:
                                        case 80004:
                                        case 80005:
                                        case 80006:
                                        case 80013:
                                            l_nLoopCounterforNSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforNSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforNSE);
                                            break;

                                        case 80018:
                                        case 80019:
                                        case 80020:
                                        case 80021:
                                        case 80022:
                                        case 80023:
                                            l_nLoopCounterforNSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforNSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforNSE);
                                            break;

                                        case 80010://Price Alerts
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            l_nVASMsgtype = 11;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        case 80011://Price Low
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            l_nVASMsgtype = 12;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        case 80012://Price High
                                            l_nIndexFTCode = Convert.ToInt32(l_arrKey[3]);
                                            l_nSectorCode = Convert.ToInt32(l_arrKey[4]);
                                            l_strGroup = Convert.ToString(l_arrKey[5]);
                                            l_nVASMsgtype = 13;

                                            l_nLoopCounterforCommon = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforCommon);
                                            ProcessPriceAnalysisCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nIndexFTCode, l_nSectorCode, l_strGroup, l_nLoopCounterforCommon);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                // In segment 34, instrument type 1 accepts only bulk deals, 80008,
                                // 80009 and 80014 to 80017. The 80052 to 80062 types and the price
                                // types fall to the default case and are dropped.
                                case 1:

                                    switch (l_nVASMsgtype)
                                    {
                                        case 80007://BulkDeal
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessFAOCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nLoopCounterforFAONSE);
                                            break;

                                        // Other Broadcast messages
                                        case 80008:
                                        case 80009:
                                        case 80014:
                                        case 80015:
                                        case 80016:
                                        case 80017:
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforFAONSE);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                // Instrument type 4 of segment 34 uses the wider broadcast list,
                                // as segment 4 instrument 2 does.
                                case 4:

                                    switch (l_nVASMsgtype)
                                    {
                                        case 80010://Price Alerts
                                            break;

                                        case 80011://Price Low
                                            break;

                                        case 80012://Price High
                                            break;

                                        case 80013:
                                            break;

                                        case 80007://BulkDeal
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessFAOCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nLoopCounterforFAONSE);
                                            break;

                                        // Other Broadcast messages
                                        case 80008:
                                        case 80009:
                                        case 80014:
                                        case 80015:
                                        case 80016:
                                        case 80017:
                                        case 80052:
                                        case 80053:
                                        case 80054:
                                        case 80055:
                                        case 80056:
                                        case 80057:
                                        case 80058:
                                        case 80059:
                                        case 80060:
                                        case 80061:
                                        case 80062:
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforFAONSE);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                default:
                                    break;
                            }//end l_nInstrumentType
                            break;

                        case 35: //NSE CurOpt

                            switch (l_nInstrumentType)
                            {
                                // Instrument types 1 and 2 share one handler for this segment.
                                case 1:
                                case 2:

                                    switch (l_nVASMsgtype)
                                    {
                                        case 80010://Price Alerts
                                            break;

                                        case 80011://Price Low
                                            break;

                                        case 80012://Price High
                                            break;

                                        case 80013:
                                            break;

                                        case 80007://BulkDeal
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessFAOCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nLoopCounterforFAONSE);
                                            break;

                                        // Other Broadcast messages
                                        case 80008:
                                        case 80009:
                                        case 80014:
                                        case 80015:
                                        case 80016:
                                        case 80017:
                                        case 80052:
                                        case 80053:
                                        case 80054:
                                        case 80055:
                                        case 80056:
                                        case 80057:
                                        case 80058:
                                        case 80059:
                                        case 80060:
                                        case 80061:
                                        case 80062:
                                            l_nLoopCounterforFAONSE = 0;
                                            l_objEventControlBCastDetail.GetEventBCastCount(ref l_nLoopCounterforFAONSE);
                                            ProcessCntrlBCast(l_nSegmentId, l_nInstrumentType, l_nVASMsgtype, l_nLoopCounterforFAONSE);
                                            break;

                                        default:
                                            break;
                                    }//end l_nVASMsgtype
                                    break;

                                default:
                                    break;
                            }//end l_nInstrumentType
                            break;

                        default:
                            break;

                    }//end l_nSegmentId

                }
            }

            // The accumulated 80000 counts are replayed only after every entry has been handled,
            // so these calls come after all per-entry requests. A count of zero or below makes no
            // call.
            for (l_nLoopCounterforCommon = 0; l_nLoopCounterforCommon < l_nLoopCounterForBSE;   l_nLoopCounterforCommon++)
            {
                ProcessBSEIntraDayBDealCntrlBCast();
            }

            for(l_nLoopCounterforCommon=0; l_nLoopCounterforCommon < l_nLoopCounterForNSE; l_nLoopCounterforCommon++)
            {
                ProcessNSEIntraDayBDealCntrlBCast();
            }

            
            // This empties only the copy. The shared table was already cleared before the loop.
            l_objTemp.Clear();

            #region Forcefully calling the Broadcast messages (Common Indices) everytime terminal connects
            // These four requests are sent on every call whether or not the table held matching
            // entries. Each one runs only when its instance counter is above zero, and its segment
            // and instrument arguments are fixed.
            if (m_objControlBCastMonitor.m_nNorviNorInstance > 0)
            {
                ProcessNorviNorCntrlBCast(11, 1);
            }
            if (m_objControlBCastMonitor.m_nTPContentsNewsInstance > 0)
            {
                //TPContents
                ProcessTPContentsNewsCntrlBCast(44, 1);
            }
            if (m_objControlBCastMonitor.m_nDJNewsInstance > 0)
            {
                //Dow jons News
                ProcessDJNewsCntrlBCast(6, 1);
            }
            if (m_objControlBCastMonitor.m_nBSEAnnouncementsInstance > 0)
            {
                ProcessBSEAnnouncementsCntrlBCast(3, 4);
            }
            #endregion
            
            // No other value is returned, so callers cannot tell from the result whether anything
            // was replayed.
            return 0;
        }

        /// <summary>
        /// Repeats the event-tracker request once per counted broadcast, and a count of 0 or less
        /// sends nothing. Every call passes 1 as the last argument, not the loop index.
        /// </summary>
        private void ProcessCntrlBCast(int f_nSegmentId, int f_nInstrumentType, int f_nVASMsgType, int f_nEventTrackerCount)
        {
            for (int l_nLoopCounter = 0; l_nLoopCounter < f_nEventTrackerCount; l_nLoopCounter++)
            {
                ProcessEventTrackerCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nVASMsgType,1);//always initialize with 1 index
            }
        }

        /// <summary>
        /// Does the same repetition for bulk deals, again passing 1 on every call.
        /// </summary>
        private void ProcessFAOCntrlBCast(int f_nSegmentId, int f_nInstrumentType, int f_nBulkDealCount)
        {
            for (int l_nLoopCounterforFAOCommon = 0; l_nLoopCounterforFAOCommon < f_nBulkDealCount; l_nLoopCounterforFAOCommon++)
            {
                ProcessFAOIntraDayBDealCntrlBCast(f_nSegmentId, f_nInstrumentType,1);//always initialize with 1 index
            }
        }

        /// <summary>
        /// Repeats the price-analysis request the given number of times with identical arguments.
        /// The count itself is not passed on.
        /// </summary>
        private void ProcessPriceAnalysisCntrlBCast(int f_nSegmentId, int f_nInstrumentType, int f_nVASMsgType, int f_nIndexFTCode, int f_nSectorCode, string f_strGroup, int f_nEQPriceAnalysisCount)
        {
            for (int l_nLoopCounterforPriceAnalysisCommon = 0; l_nLoopCounterforPriceAnalysisCommon < f_nEQPriceAnalysisCount; l_nLoopCounterforPriceAnalysisCommon++)
            {
                ProcessEQPriceAnalysisCntrlBCast(f_nSegmentId, f_nInstrumentType, f_nVASMsgType, f_nIndexFTCode, f_nSectorCode, f_strGroup);
            }
        }
        /// <summary>
        /// Replays the strategy query subscriptions. Unlike the event-tracker replay, it clones the
        /// source table but does not clear it. Returns 0 whenever it completes.
        /// </summary>
        private short ProcessExistingQueryBroadCasts()
        {
            // The flag is true only while the replay runs. There is no finally block, so an
            // exception from key parsing or from a handler leaves it true.
            m_bIsQueryReconnectingReq = true;
            Hashtable l_objTemp = (Hashtable)m_objStrategyBCastMonitor.m_objQuerykeyHash.Clone();
            IDictionaryEnumerator l_objEnum = l_objTemp.GetEnumerator();

            while (l_objEnum.MoveNext())
            {

                // Query keys need at least four pipe-separated parts. The message type is read
                // from part 3, part 2 is not read, and the whole key string is passed on
                // unchanged.
                string l_strKey = l_objEnum.Key.ToString();
                String[] l_arrKey = l_strKey.Split(new Char[] { '|' });

                int l_nSegmentId = Convert.ToInt32(l_arrKey[0]);
                int l_nInstrumentType = Convert.ToInt32(l_arrKey[1]);
                int l_nVASMsgtype = Convert.ToInt32(l_arrKey[3]);


                // Only these segment and instrument pairs are replayed: 4 with 1 or 2; 2, 3, 9, 35
                // and 17 with 1; and 34 with 1, 3 or 4. All other keys are skipped.
                switch (l_nSegmentId)
                {
                    case 4: //NSEFO

                        switch (l_nInstrumentType)
                        {
                            case 1:
                            case 2:
                                ProcessExistingQueryBroadCasts(l_nVASMsgtype, l_strKey);
                                break;

                            default:
                                break;
                        }//end l_nInstrumentType

                        break; //NSEFO
                    case 2: //NSE CurFO

                        switch (l_nInstrumentType)
                        {
                            case 1:
                                ProcessExistingQueryBroadCasts(l_nVASMsgtype, l_strKey);
                                break;

                            default:
                                break;
                        }//end l_nInstrumentType

                        break; //NSE CurFO
                    case 3: //NSECM
                        switch (l_nInstrumentType)
                        {
                            case 1:
                                ProcessExistingQueryBroadCasts(l_nVASMsgtype, l_strKey);
                                break;

                            default:
                                break;
                        }//end l_nInstrumentType
                        break; //NSECM

                    case 9: //Currency

                        switch (l_nInstrumentType)
                        {
                            case 1:
                                ProcessExistingQueryBroadCasts(l_nVASMsgtype, l_strKey);
                                break;

                            default:
                                break;
                        }//end l_nInstrumentType

                        break; //Currency
                    case 34:

                        switch (l_nInstrumentType)
                        {
                            case 1:
                            case 3:
                            case 4:
                                ProcessExistingQueryBroadCasts(l_nVASMsgtype, l_strKey);
                                break;

                            default:
                                break;
                        }//end l_nInstrumentType

                        break;
                    case 35: //CurOpt

                        switch (l_nInstrumentType)
                        {
                            case 1:
                                ProcessExistingQueryBroadCasts(l_nVASMsgtype, l_strKey);
                                break;

                            default:
                                break;
                        }//end l_nInstrumentType

                        break; //CurOpt
                    case 17:

                        switch (l_nInstrumentType)
                        {
                            case 1:
                                ProcessExistingQueryBroadCasts(l_nVASMsgtype, l_strKey);
                                break;

                            default:
                                break;
                        }//end l_nInstrumentType

                        break;
                    default:
                        break;

                }//end l_nSegmentId

            }
            m_bIsQueryReconnectingReq = false;
            return 0;
            
        }

        /// <summary>
        /// Public overload that maps a query message type to its request handler and passes the key
        /// through. Types 1 to 3 share one handler, and 28, 29, 31 and 32 share another. Types not
        /// listed, such as 6 or 30, do nothing.
        /// </summary>
        public void ProcessExistingQueryBroadCasts(int f_nVASMsgType, string f_strKey)
        {
            switch (f_nVASMsgType)
            {
                case 1:
                case 2:
                case 3:

                    ProcessQMCntrlBCastReqMovAvg(f_strKey);
                    break;
                case 7:

                    ProcessQMCntrlBCastReqVolume(f_strKey);
                    break;

                case 8:

                    ProcessQMCntrlBCastReqOI(f_strKey);
                    break;

                case 4:

                    ProcessQMCntrlBCastReqBollinger(f_strKey);
                    break;

                case 5:

                    ProcessQMCntrlBCastReqMACD(f_strKey);
                    break;

                case 10:

                    ProcessQMCntrlBCastReqSuperTrend(f_strKey);
                    break;

                case 11:

                    ProcessQMCntrlBCastReqParabolicSAR(f_strKey);
                    break;

                case 9:

                    ProcessQMCntrlBCastReqRSI(f_strKey);
                    break;

                case 13:

                    ProcessQMCntrlBCastReqROC(f_strKey);
                    break;

                case 14:

                    ProcessQMCntrlBCastReqCCI(f_strKey);
                    break;

                case 15:

                    ProcessQMCntrlBCastReqTRIX(f_strKey);
                    break;

                case 12:

                    ProcessQMCntrlBCastReqStochastic(f_strKey);
                    break;

                case 16:

                    ProcessQMCntrlBCastReqKeltner(f_strKey);
                    break;

                case 18:

                    ProcessQMCntrlBCastReqPriceQuery(f_strKey);
                    break;

                case 17:

                    ProcessQMCntrlBCastReqADX(f_strKey);
                    break;

                case 19:

                    ProcessQMCntrlBCastReqWilliams(f_strKey);
                    break;

                case 20:

                    ProcessQMCntrlBCastReqPivotPoint(f_strKey);
                    break;

                case 21:

                    ProcessQMCntrlBCastReqSwing(f_strKey);
                    break;

                case 47:

                    ProcessQMCntrlBCastReqPowerTrade(f_strKey);
                    break;

                case 26:

                    ProcessQMCntrlBCastReqPVT(f_strKey);
                    break;
                case 24:

                    ProcessQMCntrlBCastReqOPM(f_strKey);
                    break;
                case 25:

                    ProcessQMCntrlBCastReqPowerBlaster(f_strKey);
                    break;
                case 28:
                case 29:
                case 31:
                case 32:

                    ProcessQMCntrlBCastReqIchimoku(f_strKey);
                    break;
                default:
                    break;

            }
           
        }

        /// <summary>
        /// Fills m_strFTPServer and m_strFTPFolder, and in the remote case also the user name and
        /// password. Returns 0 on success, or -1 when the remote config is missing or unreadable or
        /// any step throws. A field whose setting is absent keeps its previous value.
        /// </summary>
        private short ReadVersionConfiguration(bool f_bReadingFirstTime)
        {
            try
            {

                #region FTP configuration from LocalClienConfig File

                // The local file is optional. When it is absent this whole block is skipped, and
                // the stored DownloadVersionLocal value alone decides which path runs below.
                String l_strLocalClientConfig = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\LocalClientConfig.xml";
                XmlDocument l_objXmlDoc = new XmlDocument();

                if (File.Exists(l_strLocalClientConfig))
                {
                    // The whole file is read into memory and parsed. Malformed XML throws, and the
                    // outer catch returns -1.
                    l_objXmlDoc.LoadXml(File.ReadAllText(l_strLocalClientConfig));
                    XmlElement l_objRootElement = l_objXmlDoc.DocumentElement;

                    #region Connection Configuration

                    // DownloadVersionLocal is read from the file only when the caller passes true.
                    // On other calls the stored value is reused, so a changed flag in the file is
                    // ignored until a first-time call.
                    if (f_bReadingFirstTime)
                    {
                        XmlNode l_xmlDownloadVersionLocalNode = l_objRootElement.SelectSingleNode("DownloadVersionLocal");
                        if (l_xmlDownloadVersionLocalNode != null && l_xmlDownloadVersionLocalNode.InnerXml != "")
                        {
                            // Convert.ToBoolean on an integer is true for any non-zero value, so
                            // "2" also enables local download. Text that is not an integer throws,
                            // and the method returns -1.
                            CUIFunctions.DownloadVersionLocal = Convert.ToBoolean(Convert.ToInt32(l_xmlDownloadVersionLocalNode.InnerXml));
                        }
                    }
                    if (CUIFunctions.DownloadVersionLocal)
                    {
                        XmlNode l_xmlFTPSettingsNode = l_objRootElement.SelectSingleNode("VersionLocalSettings");
                        if (l_xmlFTPSettingsNode != null)
                        {

                            // Contains tests the whole node markup as text, not the attribute
                            // list, and the same holds for folder below. If "server" appears only
                            // in other text, Attributes["server"] is null, reading Value throws,
                            // and the outer catch returns -1.
                            if (l_xmlFTPSettingsNode.OuterXml.Contains("server"))
                            {
                                m_strFTPServer = l_xmlFTPSettingsNode.Attributes["server"].Value;
                            }
                            if (l_xmlFTPSettingsNode.OuterXml.Contains("folder"))
                            {
                                m_strFTPFolder = l_xmlFTPSettingsNode.Attributes["folder"].Value;
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                // The remote path runs whenever local download is off, including when the local
                // config file did not exist.
                if (!CUIFunctions.DownloadVersionLocal)
                {
                    XmlDocument l_objVersionConfig = new XmlDocument();
                    String l_strComplConnStr = "";
                    String l_strConfigPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\VersionConfig.Xml";
                    // A missing VersionConfig.Xml is logged and returns -1 before any FTP field is
                    // changed.
                    if (!File.Exists(l_strConfigPath))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                            "ReadVersionConfiguration()",
                            "FTP Config file does not exist.", 1);
                        return -1;
                    }

                    try
                    {
                        l_objVersionConfig.LoadXml(File.ReadAllText(l_strConfigPath));
                        XmlNodeList l_xmlNodeList = l_objVersionConfig.GetElementsByTagName("Config");
                        // Each FTPConnection child of each Config element overwrites the string,
                        // so the last one in document order wins. If there is none, the string
                        // stays empty.
                        foreach (XmlNode l_XmlNode in l_xmlNodeList)
                        {
                            for (int l_nLoopCnt = 0; l_nLoopCnt < l_XmlNode.ChildNodes.Count; l_nLoopCnt++)
                            {
                                if (l_XmlNode.ChildNodes[l_nLoopCnt].Name == "FTPConnection")
                                {
                                    l_strComplConnStr = l_XmlNode.ChildNodes[l_nLoopCnt].InnerText;
                                }
                            }
                        }
                    }
                    catch (Exception l_error)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP,
                            " ReadVersionConfiguration()",
                            l_error.Message, 1);
                        return -1;
                    }

                    // The connection string is a list of name=value pieces separated by ';', such
                    // as "server=host;uid=user;pwd=pw;folder=dir". An empty string splits into one
                    // empty piece, which matches nothing.
                    String[] l_arrIndividualParams = l_strComplConnStr.Split(new Char[] { ';' });
                    foreach (String l_arrIndividualParam in l_arrIndividualParams)
                    {

                        // Names are matched by substring in the order server, uid, pwd, folder. A
                        // piece that contains more than one of these words is assigned to the
                        // first one that matches.
                        if (l_arrIndividualParam.Contains("server"))
                        {
                            // The value is everything after the last '=', so "server=a=b" gives
                            // "b". A piece with no '=' gives the whole piece, because LastIndexOf
                            // returns -1.
                            m_strFTPServer = l_arrIndividualParam.Substring(l_arrIndividualParam.LastIndexOf('=') + 1);
                        }
                        else if (l_arrIndividualParam.Contains("uid"))
                        {
                            m_strFTPUserName = l_arrIndividualParam.Substring(l_arrIndividualParam.LastIndexOf('=') + 1);
                        }
                        else if (l_arrIndividualParam.Contains("pwd"))
                        {
                            m_strFTPUserPassword = l_arrIndividualParam.Substring(l_arrIndividualParam.LastIndexOf('=') + 1);
                        }
                        else if (l_arrIndividualParam.Contains("folder"))
                        {
                            m_strFTPFolder = l_arrIndividualParam.Substring(l_arrIndividualParam.LastIndexOf('=') + 1);
                        }
                        else
                        {
                            // Pieces that name none of the four settings are ignored.
                            continue;
                        }
                    }
                }
                return 0;
            }
            catch (Exception l_objEx)
            {
                // Any other failure lands here and returns -1. Fields that were set before the
                // failure keep their new values.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP,
                    " ReadFTPConfiguration()",
                    l_objEx.Message, 15);
                return -1;
            }
        }


        /// <summary>
        /// Runs three steps in order and stops at the first that returns -1: download
        /// LoginVersionInfo.xml, read the previous version info, then read the current one. Returns
        /// 0 only when all three succeed, and an exception also returns -1.
        /// </summary>
        public short DownloadLoginVersionInfo()
        {
            try
            {
                // With domain login enabled, the web service is marked reachable before any
                // download is tried. A later failing step does not clear the flag.
                if (CCommonFunctions.m_bDomainLoginEnabled)
                {
                    m_bWebServiceReachable = true;
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, " ",
                    " DownloadLoginVersionFile start.", 1);
                // The file name passed here is the same one CheckLoginVersion later moves onto
                // PreviousLoginVersionInfo.xml.
                if (DownloadLoginVersionFile("LoginVersionInfo.xml") == -1)
                {
                     CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP,
                        " DownloadLoginVersionInfo()",
                        "DownloadMastersTimeInfoFile Failed", 15);

                     return -1;
                }
                CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, " ",
                    " DownloadLoginVersionFile End.", 1);


                // A failure here stops the sequence before the current version info is read.
                if (ReadPreviousLoginVersionInfo() == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP,
                        " DownloadMasters()",
                        "ReadPreviousLoginVersionInfo Failed", 15);

                    return -1;
                }


                if (ReadLoginVersionInfo() == -1)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP,
                        " DownloadVersionInfo()",
                        "ReadLoginVersionInfo Failed", 15);

                    return -1;
                }

                return 0;
            }
            catch (Exception)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP,
                        " DownloadVersionInfo()",
                        "DownloadVersionInfo() Failed", 15);
                return -1;
            }
        }

        /// <summary>
        /// Sets f_bFull true for a full update or false for a partial one, and returns 0. Returns
        /// -1 on any exception, leaving f_bFull unchanged. The choice compares row 0 of the
        /// previous and current version tables, and row 1 drives a separate updater download.
        /// </summary>
        public short CheckLoginVersion(ref bool f_bFull)
        {
            try
            {
                // With no previous version data the method asks for a full update every time,
                // after trying to install Updater.exe. A failed download is only logged, and the
                // method still returns 0 with f_bFull true.
                if (m_objPrevLoginVersionInfoDataSet == null)
                {
                    if (DownloadUpdaterFile("Updater.exe") == -1)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP,
                            " CheckLoginVersion()",
                            "DownloadUpdaterFile() Failed", 15);
                    }
                    else
                    {
                        String l_strDirectoryName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\TempUpdater\";
                        // The folder is created when it is missing, so GetFiles below does not
                        // throw.
                        if (!Directory.Exists(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\TempUpdater"))
                        {
                            Directory.CreateDirectory(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\TempUpdater");
                        }
                        DirectoryInfo l_objDirectory = new DirectoryInfo(l_strDirectoryName);
                        FileInfo[] l_arrTempFiles = l_objDirectory.GetFiles();
                        for (Int16 l_nLoopCnt = 0; l_nLoopCnt < l_arrTempFiles.Length; l_nLoopCnt++)
                        {
                            // Each file in TempUpdater is moved onto the file of the same name in
                            // the startup folder.
                            String l_strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + l_arrTempFiles[l_nLoopCnt].Name;
                            // File.Replace needs an existing destination. For a file that is not
                            // present yet, an empty placeholder is created here and then replaced
                            // at once.
                            if (!File.Exists(l_strFileName))
                            {
                                //Create Dummy file due this is new file is not avaialable to run Replace command
                                FileStream l_objFileStream = new FileStream(l_strFileName, FileMode.CreateNew);
                                l_objFileStream.Close();
                            }
                            // Moves the temporary file over the target with no backup and ignores
                            // metadata merge errors. Afterwards the temporary file no longer
                            // exists in TempUpdater.
                            File.Replace(l_arrTempFiles[l_nLoopCnt].FullName, l_strFileName, null, true);
                        }
                        // This non-recursive delete succeeds only when TempUpdater is now empty. A
                        // leftover subfolder makes it throw, and the method returns -1.
                        Directory.Delete(l_strDirectoryName);
                    }
                    f_bFull = true;
                    return 0;
                }

                // Every version starts as an empty string, so a missing dataset, table or row
                // counts as the empty version in the comparisons below.
                String l_strPrevFTVersion = "";
                String l_strPrevCMVersion = "";
                String l_strCurrentFTVersion = "";
                String l_strCurrentCMVersion = "";
                String l_strUpdaterFileName="";
                Boolean l_strUpdaterFileRequried = false;

              
                    if (m_objCurrentLoginVersionInfoDataSet != null)
                    {
                        if (m_objCurrentLoginVersionInfoDataSet.Tables.Count > 0)
                        {
                            if (m_objCurrentLoginVersionInfoDataSet.Tables[0].Rows.Count > 0)
                            {
                                // Row 0 holds the version that picks a full or partial update.
                                // Values are trimmed and compared as exact text, so "1.0" and
                                // "1.00" count as different.
                                l_strCurrentFTVersion = m_objCurrentLoginVersionInfoDataSet.Tables[0].Rows[0]["sVersionNo"].ToString().Trim();
                                Convert.ToBoolean(m_objCurrentLoginVersionInfoDataSet.Tables[0].Rows[0]["xReferenceFlag"].ToString().Trim());
                                
                                // Row 1, when present, supplies the second version, the updater
                                // file name and the flag saying whether that file must be
                                // installed.
                                if (m_objCurrentLoginVersionInfoDataSet.Tables[0].Rows.Count > 1)
                                {
                                    l_strCurrentCMVersion = m_objCurrentLoginVersionInfoDataSet.Tables[0].Rows[1]["sVersionNo"].ToString().Trim();
                                    l_strUpdaterFileName = m_objCurrentLoginVersionInfoDataSet.Tables[0].Rows[1]["sFileName"].ToString().Trim();
                                    // Convert.ToBoolean accepts only "True" or "False", in any
                                    // case. Any other text throws, and the method returns -1.
                                    l_strUpdaterFileRequried = Convert.ToBoolean(m_objCurrentLoginVersionInfoDataSet.Tables[0].Rows[1]["xReferenceFlag"].ToString().Trim());
                                }
                            }
                        }
                    }


                    // From the previous data only the two version numbers are needed, read from
                    // the same row layout.
                    if (m_objPrevLoginVersionInfoDataSet != null)
                    {
                        if (m_objPrevLoginVersionInfoDataSet.Tables.Count > 0)
                        {
                            if (m_objPrevLoginVersionInfoDataSet.Tables[0].Rows.Count > 0)
                            {
                                l_strPrevFTVersion = m_objPrevLoginVersionInfoDataSet.Tables[0].Rows[0]["sVersionNo"].ToString().Trim();
                                
                                if (m_objPrevLoginVersionInfoDataSet.Tables[0].Rows.Count > 1)
                                {
                                    l_strPrevCMVersion = m_objPrevLoginVersionInfoDataSet.Tables[0].Rows[1]["sVersionNo"].ToString().Trim();
                                }
                            }
                        }
                    }

                // The updater is installed only when the row 1 versions differ, a file name is
                // given and the flag is true. For example, previous "2" and current "3" with a
                // name and flag "True" trigger it, while equal versions skip it.
                if (l_strPrevCMVersion != l_strCurrentCMVersion && l_strUpdaterFileName != "")
                {
                    if (l_strUpdaterFileRequried)
                    {
                        // A failed download is logged, and the version decision below still goes
                        // ahead.
                        if (DownloadUpdaterFile(l_strUpdaterFileName) == -1)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP,
                                " CheckLoginVersion()",
                                "DownloadUpdaterFile() Failed", 15);
                        }
                        else
                        {
                            // This branch does not create TempUpdater. If the folder is absent,
                            // GetFiles throws and the method returns -1.
                            String l_strDirectryName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\TempUpdater\";
                            DirectoryInfo l_objDirectory = new DirectoryInfo(l_strDirectryName);
                            FileInfo[] l_arrTempFiles = l_objDirectory.GetFiles();
                            for (Int16 l_nLoopCnt = 0; l_nLoopCnt < l_arrTempFiles.Length; l_nLoopCnt++)
                            {
                                String l_strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + l_arrTempFiles[l_nLoopCnt].Name;
                                if (!File.Exists(l_strFileName))
                                {
                                    //Create Dummy file due this is new file is not avaialable to run Replace command
                                    FileStream l_objFileStream = new FileStream(l_strFileName, FileMode.CreateNew);
                                    l_objFileStream.Close();
                                }
                                File.Replace(l_arrTempFiles[l_nLoopCnt].FullName, l_strFileName, null, true);
                            }
                            // The delete is recursive here, so leftover subfolders in TempUpdater
                            // do not block it.
                            Directory.Delete(l_strDirectryName,true);
                        }
                    }
                }
                    
                // Differing row 0 versions ask for a full update and leave
                // PreviousLoginVersionInfo.xml as it was. For example, previous "5.1" and current
                // "5.2" return 0 with f_bFull true.
                if (l_strPrevFTVersion != l_strCurrentFTVersion)
                {
                    f_bFull = true;
                    return 0;
                }
                // When the versions match, the downloaded file becomes the stored previous one.
                // Both paths are relative, so they resolve against the process's current
                // directory. File.Replace throws if the destination is missing, which returns -1.
                File.Replace("LoginVersionInfo.xml", "PreviousLoginVersionInfo.xml", null, true);
                f_bFull = false;
                return 0;

            }
            catch (Exception)
            {
                // Any failure in the file moves, the directory calls or the flag conversions ends
                // here with -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_VERSION_APP,
                    " CheckLoginVersion()",
                    "CheckLoginVersion() Failed", 15);
                return -1;
            }
        }

	}


}
