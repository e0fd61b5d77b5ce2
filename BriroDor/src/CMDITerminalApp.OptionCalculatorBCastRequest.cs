/*
 * Turns an option-calculator form's request into live-feed subscriptions. The segment id picks a
 * branch that resolves the contract. The branch finds it either by its exact expiry or by its
 * NEAR, NEXT or FAR position among unexpired contracts, then builds the contract's touchline key
 * and feed profile request. Most subscriptions follow one order: CreateKey, the subscription-cap
 * check, queuing the request in a per-feed list, a Process...TouchlineScrip call with the form,
 * then a REGISTER call that sends what was queued. Underlying, index-future or spot subscriptions
 * are added when the form shows a zero underlying price or an index underlying. The branches share
 * the broadcast monitor, the counter and cap fields, the per-exchange data objects and two combo
 * boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ServiceProcess;
 
using TickerPlant_Common;
using TickerPlant_UI;
 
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
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_LME;

using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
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
using Microsoft.Win32;
using DalvaRix;
 
 
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Option Calculator Event
        /// <summary>
        /// Event handler raised by CFrmOptionCalculator. f_strKeyFAOInfo is a '|'-separated record;
        /// fields 0, 1, 3 and 8 are read below. f_strKeyEqInfo is another '|'-separated record,
        /// read only on index-underlying paths (fields 3 and 4). f_nStrikePrice arrives as a plain
        /// price and is scaled by 100 where a branch needs that. Nothing is returned to the caller.
        /// Failures are logged, and some of them also end the handler, so the form cannot tell a
        /// skipped subscription from a completed one.
        /// </summary>
        private void l_objFrmOptionCalculator_SendEventBCastRequestEvnt(CFrmOptionCalculator f_objFrmOptionClaculator, int f_nSegmentID, string f_strExpiryDate, string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nMsgType, string f_strSeries, double f_nStrikePrice, int f_nFTCode, string f_strKeyFAOInfo, string f_strKeyEqInfo)
        {
            // The whole handler runs inside one try block. A key string with too few fields, an
            // expiry text that does not parse, or a byte field longer than its fixed buffer raises
            // an exception. The catch at the end logs it, and nothing already registered is
            // undone.
            try
            {
                // Text form of the strike, passed to the quick-watch and scrip-info lookups, which
                // take the strike as a string rather than a number.
                string l_strStrikePrice = "";
             
                string l_strExpiryDate = f_strExpiryDate;
                string l_strSymbol = f_strSymbol;
                string l_strInstrument = f_strInstrument;
                string l_strOptionType = f_strOptionType;
                // l_nContractType is first set from field 1 of the key info. Several branches then
                // overwrite it with the instrument type they subscribe under, so its value at any
                // point depends on which branch has run.
                int l_nContractType = 0;
                int l_nSegmentID = f_nSegmentID;
                int l_nFTCode = 0;
                int l_nIdentifierUnderlying = 0;
                int l_nStrkprice = 0;
                // Receives the key from each CreateKey call. Each branch rebuilds it before use,
                // and the cap check always reads whichever key was built last.
                string l_strTouchLineKey = "";
                // One request list per feed type. Each list gathers every request added within a
                // branch, so a single CntrlBCast call registers them together. The lists are local
                // and start empty on every call of this handler.
                ArrayList l_objListMktFeedNSEFAO = new ArrayList();
                ArrayList l_objListMktFeedNSEEQ = new ArrayList();
                ArrayList l_objListMktFeedMCXSEFAO = new ArrayList();
                ArrayList l_objListMktFeedMCXSEEQ = new ArrayList();
                ArrayList l_objListMktFeedMCXSEDER = new ArrayList();
                ArrayList l_objListMktFeedNCXFAO = new ArrayList();
                ArrayList l_objListMktFeedMCXFAO = new ArrayList();
                ArrayList l_objListMktFeedNCDEXFAO = new ArrayList();
                // Feed profile request structs, one per feed type. Each branch creates a fresh one
                // with new before filling its fields, so nothing leaks from a previous branch.
                tagInfoFeedNSEFAOProfileReq l_stInfoFeedNSEFAOReq;
                tagInfoFeedNSEEQProfileReq l_stInfoFeedNSEEQReq;
                tagInfoFeedNCXFAOProfileReq l_stInfoFeedNCXFAOReq;
                tagInfoFeedMCXSEFAOProfileReq l_stInfoFeedMCXSEFAOReq;
                tagInfoFeedMCXSEEQProfileReq l_stInfoFeedMCXSEEQReq;
                tagInfoFeedMCXSEDERVProfileReq l_stInfoFeedMCXSEDERVReq;
                tagInfoFeedMCXFAOProfileReq l_stInfoFeedMCXFAOReq;
                tagInfoFeedNCDEXFAOProfileReq l_stInfoReqNcdexFAO;
                // Field 0 of the key info is compared with segment ids. It chooses the epoch for
                // the expiry conversion below and, in segment 17, whether the MCXSE or the NCX
                // path runs. Field 1 seeds the contract type. Missing or non-numeric fields throw
                // and end in the catch block.
                String[] l_sarrAppKeyFAOInfo = f_strKeyFAOInfo.Split('|');
                int l_nMarketSegmentId = Convert.ToInt32(l_sarrAppKeyFAOInfo[0]);
                byte[] l_btInstrument = null;
                byte[] l_btStockSymbol = null;
                byte l_btMarket = 0;
                l_nContractType = Convert.ToInt32(l_sarrAppKeyFAOInfo[1]);
                // double.ToString follows the current culture. The text handed to the lookups
                // therefore uses the machine's decimal separator, for example 1250.5 on a culture
                // that uses a dot.
                l_strStrikePrice = f_nStrikePrice.ToString();

                // Sequence number of a relative expiry. It stays 0 for a dated expiry and becomes
                // 1, 2 or 3 for NEAR, NEXT or FAR. A non-zero value is also prefixed onto the
                // touchline key, giving a contract picked by position a different key from the
                // same contract picked by date.
                int l_nSeqNumber = 0;
                // Expiry as whole seconds from an epoch that depends on the segment. Several
                // branches later replace it with the expiry key of the contract they resolve, or
                // recompute it from the expiry text.
                int l_nMinDate = 0;
                // Option-type bytes, shared by the MCX FAO and NCDEX FAO keys, requests and
                // touchline calls.
                byte[] l_aBtAppKey = null;
                // A null or empty expiry leaves l_nMinDate at 0. Any other text goes through
                // Convert.ToDateTime, which throws on text that is not a date, and the exception
                // ends the handler in the catch block.
                if (f_strExpiryDate != null && f_strExpiryDate != "")
                {
                    // MCXSE and MCX FAO expiries are counted from the 1970 epoch, every other
                    // segment from the 1980 epoch. Example: an expiry exactly one day after the
                    // chosen epoch gives 86400. The int cast drops any fraction of a second.
                    if (l_nMarketSegmentId == CGlobalVariables.g_nSegmentId_MCXSE || l_nMarketSegmentId == CGlobalVariables.g_nSegmentId_MCXFAO)
                    {
                        DateTime dtstart = new DateTime(1970, 01, 01);
                        DateTime dtend = Convert.ToDateTime(l_strExpiryDate);
                        TimeSpan ts = dtend.Subtract(dtstart);
                        l_nMinDate = (int)ts.TotalSeconds;
                    }
                    else
                    {
                        DateTime dtstart = new DateTime(1980, 01, 01);
                        DateTime dtend = Convert.ToDateTime(l_strExpiryDate);
                        TimeSpan ts = dtend.Subtract(dtstart);
                        l_nMinDate = (int)ts.TotalSeconds;
                    }
                }

                // Query object used as the filter for the linked-list lookups that resolve NEAR,
                // NEXT and FAR. Before passing it, each branch sets its segment, instrument type,
                // symbol, instrument and sequence number.
                CTickerPlantPortFolioInfo l_objPF = new CTickerPlantPortFolioInfo();

                // Dispatch on the caller's segment id. Each case ends in break or return, and a
                // segment id with no matching case leaves the handler without doing anything.
                switch (l_nSegmentID)
                {
                    
                    // MCXSE: this branch may first subscribe the underlying equity or index, then
                    // resolves the derivative contract and registers it.
                    case CGlobalVariables.g_nSegmentId_MCXSE:
                        // A zero underlying price on the form triggers the underlying
                        // subscription; with a non-zero price only the derivative is subscribed.
                        // f_nMsgType 1 picks the equity path, 2 the index path, and any other
                        // value subscribes no underlying.
                        if (f_objFrmOptionClaculator.UnderLyingPrice == 0)
                        {
                            switch (f_nMsgType)
                            {
                                case 1://MCXEQ
                                    // While IsDelayExists reports Processing for MCXSE equity, the
                                    // handler returns at once. In that state neither the
                                    // underlying nor the derivative is subscribed.
                                    if ((int)CCommonConstants.ProcessStatus.Processing == CCommonFunctions.IsDelayExists((int)CCommonConstants.SegmentID.e_MCXSE, (int)CCommonConstants.InstrumentType.e_Equity))
                                    {
                                        return;
                                    }
                                    // The contract type switches to equity because this key and
                                    // request describe the underlying stock, not the derivative.
                                    l_nContractType = (int)CCommonConstants.InstrumentType.e_Equity;
                                    l_btStockSymbol = new byte[13];
                                    l_btMarket = (byte)CCommonConstants.eMarketType.e_MCXSE;
                                    l_nFTCode = f_nFTCode;
                                    l_btStockSymbol = Encoding.ASCII.GetBytes(f_strSymbol);
                                    // The key is built from the segment, the equity type, the
                                    // caller's FT code, the series bytes and the market byte. The
                                    // same series bytes fill the request, so key and request name
                                    // the same scrip. A CreateKey failure ends the handler.
                                    if (-1 == CMCXSEEQTouchlineDetail.CreateKey(l_nSegmentID, l_nContractType, l_nFTCode, Encoding.ASCII.GetBytes(f_strSeries), l_btMarket, ref l_strTouchLineKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "CMCXSEEQTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        return;
                                    }
                                    l_stInfoFeedMCXSEEQReq = new tagInfoFeedMCXSEEQProfileReq();
                                    l_stInfoFeedMCXSEEQReq.FTCode = l_nFTCode;
                                    l_stInfoFeedMCXSEEQReq.MarketType = (short)CCommonConstants.eMarketType.e_MCXSE;
                                    l_stInfoFeedMCXSEEQReq.Series = new Byte[3];
                                    // Series is a fixed 3-byte field. A series of up to three
                                    // ASCII characters is copied left-aligned and the rest stays
                                    // zero. A longer series makes Buffer.BlockCopy throw, which
                                    // ends the handler in the catch block.
                                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strSeries), 0, l_stInfoFeedMCXSEEQReq.Series, 0, Encoding.ASCII.GetBytes(f_strSeries).Length);

                                    // The cap applies only when IsBCastKeyExist returns 0 for this
                                    // key; any other result skips the check. Example with a cap of
                                    // 100: a count of 99 passes, because 99 + 1 is not above 100.
                                    // A count of 100 shows the message box and returns before
                                    // anything is queued.
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                                    {
                                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                        {
                                            TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                    }
                                    // The request is queued before the touchline step, and a
                                    // failure of that step is only logged. So the REGISTER call
                                    // still runs when ProcessMCXSEEQTouchlineScrip returns -1.
                                    l_objListMktFeedMCXSEEQ.Add(l_stInfoFeedMCXSEEQReq);
                                    if (-1 == ProcessMCXSEEQTouchlineScrip(f_objFrmOptionClaculator, l_nFTCode, Encoding.ASCII.GetBytes(f_strSeries), l_btMarket))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessMCXSEEQTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    }
                                    // One request was just added, so this count test passes here.
                                    // It is the same guard every branch puts before its REGISTER
                                    // call.
                                    if (l_objListMktFeedMCXSEEQ.Count > 0)
                                    {
                                        // A -1 from REGISTER is logged and ends the handler, so
                                        // the derivative below is not resolved or subscribed
                                        // either.
                                        if (-1 == ProcessMCXSEEQCntrlBCast(l_objListMktFeedMCXSEEQ, (int)CCommonConstants.BroadCast.REGISTER))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessMCXSEEQCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                            return;
                                        }
                                    }
                                    break;
                                // Index underlying: the index FT code comes from the derivative
                                // scrip that matches the symbol, instrument, option type, strike
                                // text and expiry seconds. The caller's FT code is not used here.
                                case 2://MCXINDEX
                                    if ((int)CCommonConstants.ProcessStatus.Processing == CCommonFunctions.IsDelayExists((int)CCommonConstants.SegmentID.e_MCXSE, (int)CCommonConstants.InstrumentType.e_Equity))
                                    {
                                        return;
                                    }
                                    l_nContractType = (int)CCommonConstants.InstrumentType.e_Equity;
                                    CTickerPlantMCXSEDERScripInfo l_ObjDTMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();
                                    // A -1 from this lookup returns without logging, so nothing at
                                    // all is subscribed for the request.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScripforQuickWatch(l_strSymbol, l_strInstrument, l_strOptionType, l_strStrikePrice, l_nMinDate, ref l_ObjDTMCXSEDERScripInfo))
                                    {
                                        return;
                                    }
                                    int l_nIndexFTCodeMCXSEQ = 0;

                                    l_nIndexFTCodeMCXSEQ = l_ObjDTMCXSEDERScripInfo.m_objScripDetail.m_nFTCode;
                                    // An index FT code of 0 skips the index subscription without
                                    // logging and falls through to the derivative resolution.
                                    if (l_nIndexFTCodeMCXSEQ != 0)
                                    {
                                        // The index key uses only the segment, the equity type and
                                        // the index FT code; no series or market byte is involved,
                                        // unlike the equity key.
                                        if (-1 == CMCXSXIndexInfo.CreateKey(l_nSegmentID, l_nContractType, l_nIndexFTCodeMCXSEQ, ref l_strTouchLineKey))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CMCXSXIndexInfo.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                            return;
                                        }

                                        // One-record index descriptor.
                                        // ProcessMCXSEIndicesBCastRequest takes this object
                                        // directly instead of a request list.
                                        TickerPlant_UI.CIndicesSegment l_objNSEEQIndices = new TickerPlant_UI.CIndicesSegment();
                                        l_objNSEEQIndices.m_nFTCode = l_nIndexFTCodeMCXSEQ;
                                        l_objNSEEQIndices.m_nSegmentId = l_nSegmentID;
                                        l_objNSEEQIndices.m_nInstrumentType = l_nContractType;
                                        l_objNSEEQIndices.m_nNoOfRecords = 1;

                                        if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                                        {
                                            if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                            {
                                                TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                return;
                                            }
                                        }

                                        // A failed index record step is only logged, and the index
                                        // registration below still runs.
                                        if (-1 == ProcessMCXSEEQIndexRecord(f_objFrmOptionClaculator, l_nIndexFTCodeMCXSEQ))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndexRecord() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        }
                                        // The enclosing check on l_nIndexFTCodeMCXSEQ already
                                        // guarantees a non-zero code, so this test passes whenever
                                        // it is reached.
                                        if (l_objNSEEQIndices.m_nFTCode != 0)
                                        {
                                            if (-1 == ProcessMCXSEIndicesBCastRequest(l_objNSEEQIndices, (int)CCommonConstants.BroadCast.REGISTER))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessMCXSEIndicesBCastRequest() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        // Derivative resolution for MCXSE, reached whether or not an underlying
                        // was subscribed. A dated or empty expiry is looked up directly; NEAR,
                        // NEXT and FAR are resolved by position among unexpired contracts.
                        CTickerPlantMCXSEDERScripInfo l_objMCXSEDER_Scrip = new CTickerPlantMCXSEDERScripInfo();
                        CLINKLIST l_objEQlist = new CLINKLIST();
                        if (l_strExpiryDate != "NEAR" && l_strExpiryDate != "NEXT" && l_strExpiryDate != "FAR")
                        {
                            // Direct lookup by derivative type, symbol, expiry seconds,
                            // instrument, option type and strike text. An empty expiry arrives
                            // here with 0 seconds. A -1 returns without logging.
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScripInfo((int)CCommonConstants.InstrumentType.e_Derivative, l_strSymbol, l_nMinDate, l_strInstrument, l_strOptionType, l_strStrikePrice, ref l_objMCXSEDER_Scrip))
                            {
                                return;
                            }
                        }
                        else
                        {
                            // NEAR, NEXT and FAR map to sequence numbers 1, 2 and 3. Every
                            // relative-expiry branch in this handler uses the same mapping.
                            if (l_strExpiryDate == "NEAR")
                            {
                                l_nSeqNumber = 1;
                            }
                            else if (l_strExpiryDate == "NEXT")
                            {
                                l_nSeqNumber = 2;
                            }
                            else if (l_strExpiryDate == "FAR")
                            {
                                l_nSeqNumber = 3;
                            }
                            // The filter takes the symbol and instrument from the main window's
                            // combo boxes, not from f_strSymbol or f_strInstrument. The relative
                            // lookup therefore follows whatever those boxes show when the event
                            // fires.
                            l_objPF.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentID.e_MCXSE;
                            l_objPF.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.e_Derivative;
                            l_objPF.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                            l_objPF.m_nContractType = l_nSeqNumber;
                            l_objPF.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                            // Each node of the returned list is a SortedList keyed by expiry
                            // seconds. A failed lookup is only logged. If the list has no nodes,
                            // the loop below does nothing, and the freshly constructed scrip goes
                            // on to the FT code check.
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(l_objPF, ref l_objEQlist))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "MCXSE DER GetMCXSEDERScrip() Failed .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            }
                            // Nodes are read with GetFirstNode for the first pass and GetNextNode
                            // after that, so the traversal depends on that call order.
                            int l_nMCXSEQNoOfnodes = l_objEQlist.GetNoOfNodes();
                            for (int l_nIndex = 0; l_nIndex < l_nMCXSEQNoOfnodes; l_nIndex++)
                            {
                                SortedList<int, CTickerPlantMCXSEDERScripInfo> l_objSortList = new SortedList<int, CTickerPlantMCXSEDERScripInfo>();
                                if (l_nIndex == 0)
                                {
                                    l_objSortList = (SortedList<int, CTickerPlantMCXSEDERScripInfo>)l_objEQlist.GetFirstNode();
                                }
                                else
                                {
                                    l_objSortList = (SortedList<int, CTickerPlantMCXSEDERScripInfo>)l_objEQlist.GetNextNode();
                                }
                                // Expired keys are collected first and removed after the scan.
                                // Removing them while indexing the SortedList by position would
                                // shift the later entries and skip some.
                                ArrayList l_arrDayDelKeys = new ArrayList();
                                for (int l_nCounter = 0; l_nCounter < l_objSortList.Count; l_nCounter++)
                                {
                                    // l_nDayExpiry starts as Y. Any other value after the check
                                    // marks the contract for removal. A -1 from CheckForExpiry is
                                    // only logged, and whatever value is left then decides.
                                    Int16 l_nDayExpiry = (int)CCommonConstants.StatusYN.Y;
                                    // CheckForExpiry receives the segment, m_nTimeStamp and the
                                    // entry's key, which is the contract's expiry in seconds.
                                    if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SegmentID.e_MCXSE, m_nTimeStamp, l_objSortList.Keys[l_nCounter], ref l_nDayExpiry))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CCommonFunctions.CheckForExpiry() for MCXSE  Failed.", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    }
                                    if (l_nDayExpiry != (int)CCommonConstants.StatusYN.Y)
                                    {
                                        l_arrDayDelKeys.Add(l_objSortList.Keys[l_nCounter]);
                                    }
                                }
                                foreach (int l_nKey in l_arrDayDelKeys)
                                {
                                    l_objSortList.Remove(l_nKey);
                                }
                                // After pruning, the sequence number picks an entry by position in
                                // ascending key order: the first for e_Nth, the second for
                                // e_Nextth, the third for e_Far. Too few entries ends the handler
                                // with nothing subscribed. Example: keys A < B < C with A expired
                                // leave B and C, so e_Nextth picks C.
                                if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Nth))
                                {
                                    if (l_objSortList.Count > 0)
                                    {
                                        // The scrip and l_nMinDate both take the chosen entry.
                                        // Every node is processed in turn, so the entry taken from
                                        // the last node is the one that is kept.
                                        l_objMCXSEDER_Scrip = l_objSortList.Values[0];
                                        l_nMinDate = l_objSortList.Keys[0];
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Nextth))
                                {
                                    if (l_objSortList.Count > 1)
                                    {
                                        l_objMCXSEDER_Scrip = l_objSortList.Values[1];
                                        l_nMinDate = l_objSortList.Keys[1];
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Far))
                                {
                                    if (l_objSortList.Count > 2)
                                    {
                                        l_objMCXSEDER_Scrip = l_objSortList.Values[2];
                                        l_nMinDate = l_objSortList.Keys[2];
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        // An FT code of 0 after resolution means no usable contract was found. The
                        // handler logs this and stops before any key is built.
                        if (l_objMCXSEDER_Scrip.m_objScripDetail.m_nFTCode == 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "NCX FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        // The derivative key combines the segment, the scrip's own instrument
                        // type, FT code, underlying identifier, option type, expiry and strike.
                        // Different strikes or expiries of one underlying therefore get distinct
                        // keys.
                        if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(l_nSegmentID, l_objMCXSEDER_Scrip.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objMCXSEDER_Scrip.m_objScripDetail.m_nFTCode, l_objMCXSEDER_Scrip.m_objScripDetail.m_nUnderlyingUniqueIdentifier, l_objMCXSEDER_Scrip.m_objScripDetail.m_btOptionType, l_objMCXSEDER_Scrip.m_objScripDetail.m_nExpiryDate, l_objMCXSEDER_Scrip.m_objScripDetail.m_nStrikePrice, ref l_strTouchLineKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        if (l_nSeqNumber > 0)
                        {
                            // Example: sequence 2 and key K give 2@@K. A contract chosen as NEXT
                            // thus has a different key from the same contract chosen by date,
                            // which carries no prefix.
                            l_strTouchLineKey = l_nSeqNumber + "@@" + l_strTouchLineKey;
                        }
                        l_stInfoFeedMCXSEDERVReq = new tagInfoFeedMCXSEDERVProfileReq();
                        l_stInfoFeedMCXSEDERVReq.UnderlyingUniqueIdentifier = l_objMCXSEDER_Scrip.m_objScripDetail.m_nUnderlyingUniqueIdentifier;
                        l_stInfoFeedMCXSEDERVReq.OptionType = new Byte[3];
                        l_stInfoFeedMCXSEDERVReq.FTCode = l_objMCXSEDER_Scrip.m_objScripDetail.m_nFTCode;
                        l_stInfoFeedMCXSEDERVReq.ExpiryDate = l_objMCXSEDER_Scrip.m_objScripDetail.m_nExpiryDate;
                        l_stInfoFeedMCXSEDERVReq.StrikePrice = l_objMCXSEDER_Scrip.m_objScripDetail.m_nStrikePrice;                           
                        // OptionType is a fixed 3-byte field filled left-aligned from the scrip.
                        // An option type longer than three bytes would make BlockCopy throw.
                        Buffer.BlockCopy(l_objMCXSEDER_Scrip.m_objScripDetail.m_btOptionType, 0, l_stInfoFeedMCXSEDERVReq.OptionType, 0, l_objMCXSEDER_Scrip.m_objScripDetail.m_btOptionType.Length);

                        // Same cap rule as for the equity underlying, checked here against the
                        // derivative's possibly prefixed key.
                        if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                        {
                            if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                            {
                                TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }

                        l_objListMktFeedMCXSEDER.Add(l_stInfoFeedMCXSEDERVReq);
                        // The sequence number and the derivative type are passed along with the
                        // scrip details. A -1 here ends the handler before REGISTER, so the queued
                        // request is never sent.
                        if (-1 == ProcessMCXSEDERTouchlineScrip(f_objFrmOptionClaculator, l_objMCXSEDER_Scrip.m_objScripDetail.m_nFTCode, l_objMCXSEDER_Scrip.m_objScripDetail.m_nUnderlyingUniqueIdentifier,
                                                                                        l_objMCXSEDER_Scrip.m_objScripDetail.m_nExpiryDate, l_objMCXSEDER_Scrip.m_objScripDetail.m_nStrikePrice, l_objMCXSEDER_Scrip.m_objScripDetail.m_btOptionType, l_nSeqNumber, (int)CCommonConstants.InstrumentType.e_Derivative))
                        {
                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessMCXSEDERTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        // The list holds only the derivative request; the underlying requests were
                        // registered through their own calls above.
                        if (l_objListMktFeedMCXSEDER.Count > 0)
                        {
                            if (-1 == ProcessMCXSEDERCntrlBCast(l_objListMktFeedMCXSEDER, (int)CCommonConstants.BroadCast.REGISTER))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessMCXSEDERCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                        }
                        break;
                    // The literal segment value 17 serves two feeds. When field 0 of the key info
                    // equals the MCXSE segment id, it resolves MCXSE futures; otherwise it
                    // resolves NCX FAO contracts. Either path can be followed by a spot
                    // subscription.
                    case 17:
                        
                        if (l_nMarketSegmentId == CGlobalVariables.g_nSegmentId_MCXSE)
                        {

                            // Only contract type 1 from field 1 of the key info is handled. Any
                            // other value skips to the spot step at the end of the case.
                            switch (l_nContractType)
                            {
                                case 1://MCXFAO          
                                    CTickerPlantMCXSEScripInfo l_objMCXSEScrip = new CTickerPlantMCXSEScripInfo();
                                    CLINKLIST l_objMCXFAOlist = new CLINKLIST();
                                    // Same direct-or-relative resolution as the MCXSE derivative
                                    // path, but against MCXSE scrips with the index-future
                                    // instrument type.
                                    if (l_strExpiryDate != "NEAR" && l_strExpiryDate != "NEXT" && l_strExpiryDate != "FAR")
                                    {
                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo((int)CCommonConstants.InstrumentType.e_Futureidx, l_strSymbol, l_nMinDate, l_strInstrument, l_strOptionType, l_strStrikePrice, ref l_objMCXSEScrip))
                                        {
                                            return;
                                        }                                       
                                    }
                                    else
                                    {

                                        if (l_strExpiryDate == "NEAR")
                                        {
                                            l_nSeqNumber = 1;
                                        }
                                        else if (l_strExpiryDate == "NEXT")
                                        {
                                            l_nSeqNumber = 2;
                                        }
                                        else if (l_strExpiryDate == "FAR")
                                        {
                                            l_nSeqNumber = 3;
                                        }
                                        l_objPF.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentID.e_MCXSE;
                                        l_objPF.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.e_Futureidx;
                                        l_objPF.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                        l_objPF.m_nContractType = l_nSeqNumber;
                                        l_objPF.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                                        // A failure is only logged. An empty list leaves the
                                        // freshly constructed scrip for the FT code check below.
                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(l_objPF, ref l_objMCXFAOlist))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "MCXSE FAO GetNCXFAOScrip() Failed .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        }
                                        int l_nMCXSENoOfnodes = l_objMCXFAOlist.GetNoOfNodes();
                                        for (int l_nIndex = 0; l_nIndex < l_nMCXSENoOfnodes; l_nIndex++)
                                        {
                                            SortedList<int, CTickerPlantMCXSEScripInfo> l_objSortList = new SortedList<int, CTickerPlantMCXSEScripInfo>();
                                            if (l_nIndex == 0)
                                            {
                                                l_objSortList = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objMCXFAOlist.GetFirstNode();
                                            }
                                            else
                                            {
                                                l_objSortList = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objMCXFAOlist.GetNextNode();
                                            }
                                            ArrayList l_arrDayDelKeys = new ArrayList();
                                            for (int l_nCounter = 0; l_nCounter < l_objSortList.Count; l_nCounter++)
                                            {
                                                Int16 l_nDayExpiry = (int)CCommonConstants.StatusYN.Y;
                                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SegmentID.e_MCXSE, m_nTimeStamp, l_objSortList.Keys[l_nCounter], ref l_nDayExpiry))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CCommonFunctions.CheckForExpiry() for MCXSE  Failed.", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                                }
                                                if (l_nDayExpiry != (int)CCommonConstants.StatusYN.Y)
                                                {
                                                    l_arrDayDelKeys.Add(l_objSortList.Keys[l_nCounter]);
                                                }
                                            }
                                            foreach (int l_nKey in l_arrDayDelKeys)
                                            {
                                                l_objSortList.Remove(l_nKey);
                                            }
                                            // Positional pick after pruning, as in the MCXSE
                                            // derivative path: the first, second or third
                                            // remaining entry, or a return when there are too few.
                                            if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Nth))
                                            {
                                                if (l_objSortList.Count > 0)
                                                {
                                                    l_objMCXSEScrip = l_objSortList.Values[0];
                                                    l_nMinDate = l_objSortList.Keys[0];
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                            else if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Nextth))
                                            {
                                                if (l_objSortList.Count > 1)
                                                {
                                                    l_objMCXSEScrip = l_objSortList.Values[1];
                                                    l_nMinDate = l_objSortList.Keys[1];
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                            else if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Far))
                                            {
                                                if (l_objSortList.Count > 2)
                                                {
                                                    l_objMCXSEScrip = l_objSortList.Values[2];
                                                    l_nMinDate = l_objSortList.Keys[2];
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    // FT code 0 stops the handler before a key is built.
                                    if (l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nFTCode == 0)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "NCX FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        return;
                                    }
                                    // The key uses the MCXSE segment id rather than l_nSegmentID,
                                    // which is 17 here. It also takes the scrip's original expiry
                                    // date field.
                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(CGlobalVariables.g_nSegmentId_MCXSE, l_objMCXSEScrip.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nFTCode, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_btOptionType, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nOriginalExpiryDate, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nStrikePrice, ref l_strTouchLineKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        return;
                                    }
                                    // Same prefix rule: a relative expiry gives a key such as 1@@K
                                    // for NEAR.
                                    if (l_nSeqNumber > 0)
                                    {
                                        l_strTouchLineKey = l_nSeqNumber + "@@" + l_strTouchLineKey;
                                    }
                                    l_stInfoFeedMCXSEFAOReq = new tagInfoFeedMCXSEFAOProfileReq();
                                    l_stInfoFeedMCXSEFAOReq.IdentifierOfTheUnderlying = l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
                                    l_stInfoFeedMCXSEFAOReq.MCXSEOptionType = new Byte[3];
                                    l_stInfoFeedMCXSEFAOReq.FTCode = l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nFTCode;
                                    l_stInfoFeedMCXSEFAOReq.MCXSEContractExpiry = l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nOriginalExpiryDate;
                                    l_stInfoFeedMCXSEFAOReq.MCXSEStrikePrice = l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nStrikePrice;                                                                        
                                    // Fixed 3-byte option type, filled left-aligned from the
                                    // scrip; longer input would make the copy throw.
                                    Buffer.BlockCopy(l_objMCXSEScrip.m_objTickerPlantScripDetail.m_btOptionType, 0, l_stInfoFeedMCXSEFAOReq.MCXSEOptionType, 0, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_btOptionType.Length);


                                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                                    {
                                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                        {
                                            TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                    }
                                    l_objListMktFeedMCXSEFAO.Add(l_stInfoFeedMCXSEFAOReq);
                                    // A -1 from the touchline step ends the handler, so the queued
                                    // request is never registered.
                                    if (-1 == ProcessMCXSEFAOTouchlineScrip(f_objFrmOptionClaculator, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nFTCode, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying,
                                                                                              l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nOriginalExpiryDate, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_nStrikePrice, l_objMCXSEScrip.m_objTickerPlantScripDetail.m_btOptionType, l_nSeqNumber, (int)CCommonConstants.InstrumentType.e_Egality))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessMCXSEFAOTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        return;
                                    }
                                    if (l_objListMktFeedMCXSEFAO.Count > 0)
                                    {
                                        // REGISTER sends the single MCXSE futures request; a -1 is
                                        // logged and ends the handler before the spot step.
                                        if (-1 == ProcessMCXSEFAOCntrlBCast(l_objListMktFeedMCXSEFAO, (int)CCommonConstants.BroadCast.REGISTER))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessMCXSEFAOCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                            return;
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // NCX FAO path. A dated or empty expiry uses the quick-watch lookup;
                            // NEAR, NEXT and FAR go through the linked-list lookup and positional
                            // pick.
                            CTickerPlantNCXFAOScripInfo l_objNHASScrip = new CTickerPlantNCXFAOScripInfo();
                            CLINKLIST l_objNCXFAOlist = new CLINKLIST();
                            if (l_strExpiryDate != "NEAR" && l_strExpiryDate != "NEXT" && l_strExpiryDate != "FAR")
                            {
                                // A -1 from the quick-watch lookup ends the handler without
                                // logging.
                                if (-1 == m_objNCXDataInfo.GetNCXFAOScripforQuickWatch(l_strSymbol, l_strInstrument, l_strOptionType, l_strStrikePrice, l_nMinDate, l_objNHASScrip))
                                {
                                    return;
                                }
                                
                            }
                            else
                            {

                                if (l_strExpiryDate == "NEAR")
                                {
                                    l_nSeqNumber = 1;
                                }
                                else if (l_strExpiryDate == "NEXT")
                                {
                                    l_nSeqNumber = 2;
                                }
                                else if (l_strExpiryDate == "FAR")
                                {
                                    l_nSeqNumber = 3;
                                }

                                // The NCX filter uses the NCX FAO segment and the index-future
                                // type, again with the symbol and instrument taken from the combo
                                // boxes.
                                l_objPF.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentID.e_NCXFAO;
                                l_objPF.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.e_Futureidx;
                                l_objPF.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                l_objPF.m_nContractType = l_nSeqNumber;
                                l_objPF.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                                if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(l_objPF, ref l_objNCXFAOlist))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "NCX FAO GetNCXFAOScrip() Failed .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                }
                                // Unlike the MCXSE paths, the sequence number is tested once
                                // outside the node loop, with a separate loop for each case. Each
                                // loop prunes expired keys in the same way and then picks entry 0,
                                // 1 or 2.
                                if(l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Nth))
                                {
                                    int l_nNHASNoOfnodes = l_objNCXFAOlist.GetNoOfNodes();
                                    for (int l_nIndex = 0; l_nIndex < l_nNHASNoOfnodes; l_nIndex++)
                                    {
                                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                        if (l_nIndex == 0)
                                        {
                                            l_objSortList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objNCXFAOlist.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objSortList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objNCXFAOlist.GetNextNode();
                                        }
                                        ArrayList l_arrDayDelKeys = new ArrayList();
                                        for (int l_nCounter = 0; l_nCounter < l_objSortList.Count; l_nCounter++)
                                        {
                                            Int16 l_nDayExpiry = (int)CCommonConstants.StatusYN.Y;
                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SegmentID.e_NCXFAO, m_nTimeStamp, l_objSortList.Keys[l_nCounter], ref l_nDayExpiry))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CCommonFunctions.CheckForExpiry() for NCX  Failed.", (int)CCommonConstants.LOG_TYPE.ERROR);
                                            }
                                            if (l_nDayExpiry != (int)CCommonConstants.StatusYN.Y)
                                            {
                                                l_arrDayDelKeys.Add(l_objSortList.Keys[l_nCounter]);
                                            }
                                        }
                                        foreach (int l_nKey in l_arrDayDelKeys)
                                        {
                                            l_objSortList.Remove(l_nKey);
                                        }
                                        // With at least one unexpired contract, the smallest
                                        // remaining key is taken for NEAR; an empty node ends the
                                        // handler.
                                        if (l_objSortList.Count > 0)
                                        {
                                            l_objNHASScrip = l_objSortList.Values[0];
                                            l_nMinDate = l_objSortList.Keys[0];
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        
                                    }
                                }
                                else if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Nextth))
                                {
                                    int l_nNHASNoOfnodes = l_objNCXFAOlist.GetNoOfNodes();
                                    for (int l_nIndex = 0; l_nIndex < l_nNHASNoOfnodes; l_nIndex++)
                                    {
                                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                        if (l_nIndex == 0)
                                        {
                                            l_objSortList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objNCXFAOlist.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objSortList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objNCXFAOlist.GetNextNode();
                                        }
                                        ArrayList l_arrDayDelKeys = new ArrayList();
                                        for (int l_nCounter = 0; l_nCounter < l_objSortList.Count; l_nCounter++)
                                        {
                                            Int16 l_nDayExpiry = (int)CCommonConstants.StatusYN.Y;
                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SegmentID.e_NCXFAO, m_nTimeStamp, l_objSortList.Keys[l_nCounter], ref l_nDayExpiry))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CCommonFunctions.CheckForExpiry() for NCX  Failed.", (int)CCommonConstants.LOG_TYPE.ERROR);
                                            }
                                            if (l_nDayExpiry != (int)CCommonConstants.StatusYN.Y)
                                            {
                                                l_arrDayDelKeys.Add(l_objSortList.Keys[l_nCounter]);
                                            }
                                        }
                                        foreach (int l_nKey in l_arrDayDelKeys)
                                        {
                                            l_objSortList.Remove(l_nKey);
                                        }
                                        // NEXT needs at least two unexpired contracts and takes
                                        // the second smallest key.
                                        if (l_objSortList.Count > 1)
                                        {
                                            l_objNHASScrip = l_objSortList.Values[1];
                                            l_nMinDate = l_objSortList.Keys[1];
                                        }
                                        else
                                        {
                                            return;
                                        }
                                      
                                    }
                                }
                                else if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Far))
                                {
                                    int l_nNHASNoOfnodes = l_objNCXFAOlist.GetNoOfNodes();
                                    for (int l_nIndex = 0; l_nIndex < l_nNHASNoOfnodes; l_nIndex++)
                                    {
                                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_objSortList = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                        if (l_nIndex == 0)
                                        {
                                            l_objSortList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objNCXFAOlist.GetFirstNode();
                                        }
                                        else
                                        {
                                            l_objSortList = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objNCXFAOlist.GetNextNode();
                                        }
                                        ArrayList l_arrDayDelKeys = new ArrayList();
                                        for (int l_nCounter = 0; l_nCounter < l_objSortList.Count; l_nCounter++)
                                        {
                                            Int16 l_nDayExpiry = (int)CCommonConstants.StatusYN.Y;
                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SegmentID.e_NCXFAO, m_nTimeStamp, l_objSortList.Keys[l_nCounter], ref l_nDayExpiry))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CCommonFunctions.CheckForExpiry() for NCX  Failed.", (int)CCommonConstants.LOG_TYPE.ERROR);
                                            }
                                            if (l_nDayExpiry != (int)CCommonConstants.StatusYN.Y)
                                            {
                                                l_arrDayDelKeys.Add(l_objSortList.Keys[l_nCounter]);
                                            }
                                        }
                                        foreach (int l_nKey in l_arrDayDelKeys)
                                        {
                                            l_objSortList.Remove(l_nKey);
                                        }
                                        // FAR needs at least three unexpired contracts and takes
                                        // the third smallest key.
                                        if (l_objSortList.Count > 2)
                                        {
                                            l_objNHASScrip = l_objSortList.Values[2];
                                            l_nMinDate = l_objSortList.Keys[2];
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                            // FT code 0 after resolution stops the handler before any key is
                            // built.
                            if (l_objNHASScrip.m_objTickerPlantScripDetail.m_nFTCode == 0)
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "NCX FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            // The NCX key fields are the NCX FAO segment, instrument type, FT
                            // code, instrument name, expiry, strike and option type. The
                            // instrument name is part of the key here, unlike the MCXSE keys.
                            if (-1 == CNCXFAOTouchlineDetail.CreateKey((int)CCommonConstants.SegmentID.e_NCXFAO, l_objNHASScrip.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objNHASScrip.m_objTickerPlantScripDetail.m_nFTCode, l_objNHASScrip.m_objTickerPlantScripDetail.m_btInstrumentName, l_objNHASScrip.m_objTickerPlantScripDetail.m_nExpiryDate, l_objNHASScrip.m_objTickerPlantScripDetail.m_nStrikePrice, l_objNHASScrip.m_objTickerPlantScripDetail.m_btOptionType, ref l_strTouchLineKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CNCXFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            if (l_nSeqNumber > 0)
                            {
                                l_strTouchLineKey = l_nSeqNumber + "@@" + l_strTouchLineKey;
                            }
                            l_stInfoFeedNCXFAOReq = new tagInfoFeedNCXFAOProfileReq();
                            // Instrument is a fixed 7-byte field and option type a fixed 3-byte
                            // field; longer source arrays make the copies below throw. MarketType
                            // holds the byte for 'N'.
                            l_stInfoFeedNCXFAOReq.Instrument = new Byte[7];
                            l_stInfoFeedNCXFAOReq.MarketType = Convert.ToByte('N');
                            l_stInfoFeedNCXFAOReq.OptionType = new Byte[3];
                            l_stInfoFeedNCXFAOReq.FTCode = l_objNHASScrip.m_objTickerPlantScripDetail.m_nFTCode;
                            l_stInfoFeedNCXFAOReq.ExpiryDate = l_objNHASScrip.m_objTickerPlantScripDetail.m_nExpiryDate;
                            l_stInfoFeedNCXFAOReq.StrikePrice = l_objNHASScrip.m_objTickerPlantScripDetail.m_nStrikePrice;

                            Buffer.BlockCopy(l_objNHASScrip.m_objTickerPlantScripDetail.m_btInstrumentName, 0, l_stInfoFeedNCXFAOReq.Instrument, 0, l_objNHASScrip.m_objTickerPlantScripDetail.m_btInstrumentName.Length);
                            Buffer.BlockCopy(l_objNHASScrip.m_objTickerPlantScripDetail.m_btOptionType, 0, l_stInfoFeedNCXFAOReq.OptionType, 0, l_objNHASScrip.m_objTickerPlantScripDetail.m_btOptionType.Length);

                            if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                            {
                                if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }
                            l_objListMktFeedNCXFAO.Add(l_stInfoFeedNCXFAOReq);
                            // A -1 ends the handler before REGISTER, so neither this request nor a
                            // future request is sent.
                            if (-1 == ProcessNCXFAOTouchlineScrip(f_objFrmOptionClaculator, l_objNHASScrip.m_objTickerPlantScripDetail.m_nFTCode, l_objNHASScrip.m_objTickerPlantScripDetail.m_btInstrumentName,
                                                                                l_objNHASScrip.m_objTickerPlantScripDetail.m_nExpiryDate, l_objNHASScrip.m_objTickerPlantScripDetail.m_nStrikePrice, l_objNHASScrip.m_objTickerPlantScripDetail.m_btOptionType, l_nSeqNumber, (int)CCommonConstants.InstrumentType.e_Futureidx))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessNCXFAOTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            // For an index underlying, a second request for the same FT code is
                            // queued, with instrument FUTCUR, strike 0 and option type XX. Both
                            // requests then go out together in the single REGISTER call below.
                            if (f_objFrmOptionClaculator.m_bIsUnderLying == (int)CCommonConstants.eAsset.e_IDX)
                            {

                                // This key carries no sequence prefix, even when the option key
                                // above has one.
                                if (-1 == CNCXFAOTouchlineDetail.CreateKey((int)CCommonConstants.SegmentID.e_NCXFAO, l_objNHASScrip.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objNHASScrip.m_objTickerPlantScripDetail.m_nFTCode, Encoding.ASCII.GetBytes("FUTCUR"), l_objNHASScrip.m_objTickerPlantScripDetail.m_nExpiryDate, 0, Encoding.ASCII.GetBytes("XX"), ref l_strTouchLineKey))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "CNCXFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    return;
                                }
                                l_stInfoFeedNCXFAOReq = new tagInfoFeedNCXFAOProfileReq();
                                l_stInfoFeedNCXFAOReq.Instrument = new Byte[7];
                                l_stInfoFeedNCXFAOReq.MarketType = Convert.ToByte('N');
                                l_stInfoFeedNCXFAOReq.OptionType = new Byte[3];
                                l_stInfoFeedNCXFAOReq.FTCode = l_objNHASScrip.m_objTickerPlantScripDetail.m_nFTCode;
                                l_stInfoFeedNCXFAOReq.ExpiryDate = l_objNHASScrip.m_objTickerPlantScripDetail.m_nExpiryDate;
                                l_stInfoFeedNCXFAOReq.StrikePrice = 0;
                               
                                Buffer.BlockCopy(Encoding.ASCII.GetBytes("FUTCUR"), 0, l_stInfoFeedNCXFAOReq.Instrument, 0, Encoding.ASCII.GetBytes("FUTCUR").Length);
                                Buffer.BlockCopy(Encoding.ASCII.GetBytes("XX"), 0, l_stInfoFeedNCXFAOReq.OptionType, 0, Encoding.ASCII.GetBytes("XX").Length);
                               
                                // The cap is checked again for the future's key. If the cap stops
                                // the handler here, it returns before REGISTER. The option request
                                // queued above is then not registered either, although its
                                // touchline step has already run.
                                if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                                {
                                    if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                    {
                                        TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        return;
                                    }
                                }
                                l_objListMktFeedNCXFAO.Add(l_stInfoFeedNCXFAOReq);
                                if (-1 == ProcessNCXFAOTouchlineScrip(f_objFrmOptionClaculator, l_objNHASScrip.m_objTickerPlantScripDetail.m_nFTCode, Encoding.ASCII.GetBytes("FUTCUR"),
                                                                    l_objNHASScrip.m_objTickerPlantScripDetail.m_nExpiryDate, 0, Encoding.ASCII.GetBytes("XX"), l_nSeqNumber, (int)CCommonConstants.InstrumentType.e_Futureidx))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessNCXFAOTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    return;
                                }
                            }
                            // Registers every queued NCX request: the option alone, or the option
                            // plus the FUTCUR request.
                            if (l_objListMktFeedNCXFAO.Count > 0)
                            {
                                if (-1 == ProcessNCXFAOCntrlBCast(l_objListMktFeedNCXFAO, (int)CCommonConstants.BroadCast.REGISTER))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessNCXFAOCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    return;
                                }
                            }
                        }
                        // Spot step for segment 17, run after either path when the form shows a
                        // zero underlying price and the underlying is not an index.
                        if (f_objFrmOptionClaculator.UnderLyingPrice == 0 && f_objFrmOptionClaculator.m_bIsUnderLying != (int)CCommonConstants.eAsset.e_IDX)
                        {
                            l_nContractType = (int)CCommonConstants.InstrumentType.e_Egality;
                            CTickerPlantTPContributorsFOREXScripInfo l_objIndices = new CTickerPlantTPContributorsFOREXScripInfo();
                            ArrayList l_objListMktFeedIndices = new ArrayList();
                            // l_strSymbol is overwritten with a fixed composite symbol. Nothing
                            // later in this case uses the caller's symbol.
                            l_strSymbol = "USDINRCOMP";
                            // GetBytes replaces the 41-byte array, so l_btCompositeSymbol is
                            // exactly as long as the symbol text. The 41-byte request field below
                            // is filled left-aligned from it.
                            byte[] l_btCompositeSymbol = new byte[41];
                            l_btCompositeSymbol = Encoding.ASCII.GetBytes(l_strSymbol);
                            // A failed lookup is only logged; the FT code check that follows
                            // decides whether the step goes on.
                            if (-1== m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(l_btCompositeSymbol, l_objIndices))
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", " GetTPContributorSpotScripInfo() .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            // This break leaves the outer switch. A spot FT code of 0 therefore
                            // ends the handler quietly, after whatever the case has already
                            // registered.
                            if (l_objIndices.m_objScripDetail.m_nFTCode == 0)
                                break;                                
                            l_nFTCode = l_objIndices.m_objScripDetail.m_nFTCode;
                            // A CreateKey failure returns without logging.
                            if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(l_nSegmentID, l_nContractType, l_nFTCode, l_btCompositeSymbol, ref l_strTouchLineKey))
                            {
                                return;
                            }
                            tagInfoFeedTPContributorsFOREXSpotProfileReq l_stInfoFeedTPContributorsFOREXSpotReq = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
                            l_stInfoFeedTPContributorsFOREXSpotReq.CompositeSymbol = new Byte[41];
                            l_stInfoFeedTPContributorsFOREXSpotReq.FTCode = l_nFTCode;
                            Buffer.BlockCopy(l_btCompositeSymbol, 0, l_stInfoFeedTPContributorsFOREXSpotReq.CompositeSymbol, 0, l_btCompositeSymbol.Length );
                            if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                            {
                                if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }

                            l_objListMktFeedIndices.Add(l_stInfoFeedTPContributorsFOREXSpotReq);
                            // The touchline step receives the scrip's own composite symbol bytes,
                            // not the fixed text used to build the key.
                            if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(f_objFrmOptionClaculator, l_objIndices.m_objScripDetail.m_nFTCode, l_objIndices.m_objScripDetail.m_btCompositeSymbol))
                            {
                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessNCXFAOTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            if (l_objListMktFeedIndices.Count > 0)
                            {
                                // The spot request is registered on its own, separately from the
                                // futures list registered earlier in the case.
                                if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(l_objListMktFeedIndices, (int)CCommonConstants.BroadCast.REGISTER))
                                {
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvent()", "ProcessTPContributorFOREXSpotCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    return;
                                }
                            }
                        }
                        break;
                    // NSE FAO. An equity or index underlying may be subscribed first, and an index
                    // underlying adds an index future. The option itself is then keyed from the
                    // caller's FT code and fields rather than from a scrip lookup.
                    case CGlobalVariables.g_nSegmentId_NSEFAO:
                        // The underlying is subscribed only when the price is 0 and the form marks
                        // the underlying as equity. An index underlying is handled by the separate
                        // block after this switch.
                        if (f_objFrmOptionClaculator.UnderLyingPrice == 0 && f_objFrmOptionClaculator.m_bIsUnderLying == (int)CCommonConstants.eAsset.e_EQ)
                        {
                            switch (f_nMsgType)
                            {
                                // NSE equity is subscribed with the caller's FT code, the series
                                // and the market byte 'N', following the same steps as the MCXSE
                                // equity path.
                                case 1://NSEEQ
                                    // While IsDelayExists reports Processing for NSE FAO equity,
                                    // the handler returns and subscribes nothing.
                                    if ((int)CCommonConstants.ProcessStatus.Processing == CCommonFunctions.IsDelayExists((int)CCommonConstants.SegmentID.e_NSEFAO, (int)CCommonConstants.InstrumentType.e_Egality))
                                    {
                                        return;
                                    }
                                    l_nContractType = (int)CCommonConstants.InstrumentType.e_Egality;
                                    l_nFTCode = 0;
                                    l_btStockSymbol = new byte[11];
                                    l_btMarket = Convert.ToByte('N');
                                    l_nFTCode = f_nFTCode;
                                    l_btStockSymbol = Encoding.ASCII.GetBytes(f_strSymbol);
                                    if (-1 == CNSEEQTouchlineDetail.CreateKey(l_nSegmentID, l_nContractType, l_nFTCode, Encoding.ASCII.GetBytes(f_strSeries), l_btMarket, ref l_strTouchLineKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        return;
                                    }
                                    l_stInfoFeedNSEEQReq = new tagInfoFeedNSEEQProfileReq();
                                    l_stInfoFeedNSEEQReq.FTCode = l_nFTCode;
                                    l_stInfoFeedNSEEQReq.MarketType = l_btMarket;
                                    l_stInfoFeedNSEEQReq.Series = new Byte[3];
                                    // Series is a fixed 3-byte field; a longer series makes the
                                    // copy throw into the catch block.
                                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strSeries), 0, l_stInfoFeedNSEEQReq.Series, 0, Encoding.ASCII.GetBytes(f_strSeries).Length);
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                                    {
                                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                        {
                                            TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                    }
                                    l_objListMktFeedNSEEQ.Add(l_stInfoFeedNSEEQReq);
                                    // A failed touchline step is only logged, and the request is
                                    // still registered.
                                    if (-1 == ProcessNSEEQTouchlineScrip(f_objFrmOptionClaculator, l_nFTCode, Encoding.ASCII.GetBytes(f_strSeries), l_btMarket))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessNSEEQTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    }

                                    if (l_objListMktFeedNSEEQ.Count > 0)
                                    {

                                        // A -1 from REGISTER ends the handler before any index
                                        // future or option subscription.
                                        if (-1 == ProcessNSEEQCntrlBCast(l_objListMktFeedNSEEQ, (int)CCommonConstants.BroadCast.REGISTER))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessNSEEQCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                            return;
                                        }
                                    }
                                    break;
                                // The index FT code comes from the NSE FAO scrip found by the
                                // quick-watch lookup on symbol, instrument, option type, strike
                                // text and expiry seconds.
                                case 2:
                                    if ((int)CCommonConstants.ProcessStatus.Processing == CCommonFunctions.IsDelayExists((int)CCommonConstants.SegmentID.e_NSEFAO, (int)CCommonConstants.InstrumentType.e_Egality))
                                    {
                                        return;
                                    }
                                    l_nContractType = (int)CCommonConstants.InstrumentType.e_Egality;
                                    CTickerPlantNSEFAOScripInfo l_objNSEEQScrip = new CTickerPlantNSEFAOScripInfo();
                                    if (-1 == m_objNSEDataInfo.GetNSEFAOScripforQuickWatch(l_strSymbol, l_strInstrument, l_strOptionType, l_strStrikePrice, l_nMinDate, l_objNSEEQScrip))
                                    {
                                        return;
                                    }
                                    int l_nIndexFTCodeNSEEQ = 0;
                                    l_nIndexFTCodeNSEEQ = l_objNSEEQScrip.m_objTickerPlantScripDetail.m_nFTCode;
                                    // One specific FT code is replaced with another before the key
                                    // is built. The index key, record and registration then all
                                    // use the replacement value.
                                    if (l_nIndexFTCodeNSEEQ == 5706)
                                    {
                                        l_nIndexFTCodeNSEEQ = 3556;
                                    }
                                    // This break leaves only the inner switch; the outer case
                                    // carries on to the index-future and option steps.
                                    if (l_nIndexFTCodeNSEEQ == 0)
                                    {
                                        break;
                                    }
                                    // The multiple-indices key uses the segment, the equity type
                                    // and the index FT code.
                                    if (-1 == CNSEEQMultipleIndicesBcast.CreateKey(l_nSegmentID, l_nContractType, l_nIndexFTCodeNSEEQ, ref l_strTouchLineKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        return;
                                    }

                                    TickerPlant_UI.CIndicesSegment l_objNSEEQIndices = new TickerPlant_UI.CIndicesSegment();
                                    l_objNSEEQIndices.m_nFTCode = l_nIndexFTCodeNSEEQ;
                                    l_objNSEEQIndices.m_nSegmentId = l_nSegmentID;
                                    l_objNSEEQIndices.m_nInstrumentType = l_nContractType;
                                    l_objNSEEQIndices.m_nNoOfRecords = 1;

                                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                                    {
                                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                        {
                                            TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                    }

                                    // A failed index record step is only logged, and the index
                                    // registration still runs.
                                    if (-1 == ProcessNSEEQIndexRecord(f_objFrmOptionClaculator, l_nIndexFTCodeNSEEQ))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndexRecord() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    }
                                    // The earlier zero check on the index code means this test
                                    // passes whenever it is reached.
                                    if (l_objNSEEQIndices.m_nFTCode != 0)
                                    {
                                        if (-1 == ProcessNSEEQIndicesBCastRequest(l_objNSEEQIndices, (int)CCommonConstants.BroadCast.REGISTER))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndicesBCastRequest() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        }
                                    }
                                    break;
                            }
                        }//END if (f_objFrmOptionClaculator.UnderLyingPrice == 0 && f_objFrmOptionClaculator.m_bIsUnderLying == (int)CCommonConstants.eAsset.e_EQ)
                        // For an index underlying, a future with the caller's FT code is added,
                        // with its instrument taken from field 3 of f_strKeyEqInfo, strike 0 and
                        // option type XX. Its request joins l_objListMktFeedNSEFAO and is
                        // registered together with the option at the end of the case.
                        if (f_objFrmOptionClaculator.m_bIsUnderLying == (int)CCommonConstants.eAsset.e_IDX)
                        {
                            String[] l_stValues = f_strKeyEqInfo.Split('|');
                            if (f_nFTCode == 0)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "NSE FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            // The future's expiry is recomputed from the 1980 epoch, replacing
                            // whatever value earlier steps left in l_nMinDate.
                            if (f_strExpiryDate != null && f_strExpiryDate != "")
                            {
                                DateTime dtstart1 = new DateTime(1980, 01, 01);
                                DateTime dtend1 = Convert.ToDateTime(f_strExpiryDate);
                                TimeSpan ts = dtend1.Subtract(dtstart1);
                                l_nMinDate = (int)ts.TotalSeconds;
                            }
                            // The key type here is the F&O market segment constant rather than an
                            // instrument type. The option key below uses the same constant.
                            if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nSegmentID, (int)CCommonConstants.MarketSegment.e_FO, f_nFTCode, Encoding.ASCII.GetBytes(l_stValues[3]), l_nMinDate, 0, Encoding.ASCII.GetBytes("XX"), ref l_strTouchLineKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNSEFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            l_stInfoFeedNSEFAOReq = new tagInfoFeedNSEFAOProfileReq();
                            l_stInfoFeedNSEFAOReq.Instrument = new Byte[7];
                            l_stInfoFeedNSEFAOReq.MarketType = Convert.ToByte('N');
                            l_stInfoFeedNSEFAOReq.OptionType = new Byte[3];
                            l_stInfoFeedNSEFAOReq.FTCode = f_nFTCode;
                            l_stInfoFeedNSEFAOReq.ExpiryDate = l_nMinDate;
                            l_stInfoFeedNSEFAOReq.StrikePrice = Convert.ToInt32(0);                           
                            // Instrument is a fixed 7-byte field; an instrument text from field 3
                            // longer than seven bytes makes the copy throw.
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes(l_stValues[3]), 0, l_stInfoFeedNSEFAOReq.Instrument, 0, Encoding.ASCII.GetBytes(l_stValues[3]).Length);
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes("XX"), 0, l_stInfoFeedNSEFAOReq.OptionType, 0, Encoding.ASCII.GetBytes("XX").Length);
                                                        
                            if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                            {
                                if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }
                            l_objListMktFeedNSEFAO.Add(l_stInfoFeedNSEFAOReq);

                            // Only the touchline step runs here; the future's request is
                            // registered once, together with the option, at the end of the case.
                            if (-1 == ProcessNSEFAOTouchlineScrip(f_objFrmOptionClaculator, f_nFTCode, Encoding.ASCII.GetBytes(l_stValues[3]),
                                                                                l_nMinDate, 0 , Encoding.ASCII.GetBytes("XX"), l_nSeqNumber))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                        }
                        // For NSE, a relative expiry resolves only the expiry seconds and not a
                        // scrip, because the option key below is built from the caller's FT code
                        // and fields.
                        CLINKLIST l_objNSEFAOlist = new CLINKLIST();
                        if (l_strExpiryDate == "NEAR" || l_strExpiryDate == "NEXT" || l_strExpiryDate == "FAR")
                        {
                            if (l_strExpiryDate == "NEAR")
                            {
                                l_nSeqNumber = 1;
                            }
                            else if (l_strExpiryDate == "NEXT")
                            {
                                l_nSeqNumber = 2;
                            }
                            else if (l_strExpiryDate == "FAR")
                            {
                                l_nSeqNumber = 3;
                            }
                            l_objPF.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentID.e_NSEFAO;
                            l_objPF.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.MarketSegment.e_FO;
                            l_objPF.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                            l_objPF.m_nContractType = l_nSeqNumber;
                            l_objPF.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                            // NEAR, NEXT and FAR all set a non-zero sequence number, so this test
                            // passes whenever the enclosing block runs.
                            if (l_nSeqNumber > 0)
                            {
                                if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(l_objPF, ref l_objNSEFAOlist))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "NSE DERIVATIVE GetNSEFAOScrip() Failed .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                }
                                // Same traversal and expiry pruning as the other branches, with
                                // CheckForExpiry called for the NSE FAO segment.
                                int l_nNSENoOfnodes = l_objNSEFAOlist.GetNoOfNodes();
                                for (int l_nIndex = 0; l_nIndex < l_nNSENoOfnodes; l_nIndex++)
                                {
                                    SortedList<int, CTickerPlantNSEFAOScripInfo> l_objSortList = new SortedList<int, CTickerPlantNSEFAOScripInfo>();
                                    if (l_nIndex == 0)
                                    {
                                        l_objSortList = (SortedList<int, CTickerPlantNSEFAOScripInfo>)l_objNSEFAOlist.GetFirstNode();
                                    }
                                    else
                                    {
                                        l_objSortList = (SortedList<int, CTickerPlantNSEFAOScripInfo>)l_objNSEFAOlist.GetNextNode();
                                    }
                                    ArrayList l_arrDayDelKeys = new ArrayList();
                                    for (int l_nCounter = 0; l_nCounter < l_objSortList.Count; l_nCounter++)
                                    {
                                        Int16 l_nDayExpiry = (int)CCommonConstants.StatusYN.Y;
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.SegmentID.e_NSEFAO, m_nTimeStamp, l_objSortList.Keys[l_nCounter], ref l_nDayExpiry))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        }
                                        if (l_nDayExpiry != (int)CCommonConstants.StatusYN.Y)
                                        {
                                            l_arrDayDelKeys.Add(l_objSortList.Keys[l_nCounter]);
                                        }
                                    }
                                    foreach (int l_nKey in l_arrDayDelKeys)
                                    {
                                        l_objSortList.Remove(l_nKey);
                                    }
                                    // As elsewhere, entry 0, 1 or 2 of the pruned list in
                                    // ascending key order, with a return when there are too few.
                                    if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Nth))
                                    {
                                        if (l_objSortList.Count > 0)
                                        {
                                            l_nMinDate = l_objSortList.Keys[0];
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Nextth))
                                    {
                                        if (l_objSortList.Count > 1)
                                        {
                                            l_nMinDate = l_objSortList.Keys[1];
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    else if (l_nSeqNumber == Convert.ToInt32(CCommonConstants.ContractType.e_Far))
                                    {
                                        if (l_objSortList.Count > 2)
                                        {
                                            l_nMinDate = l_objSortList.Keys[2];
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // The option needs the caller's FT code. A value of 0 stops the handler,
                        // after any underlying subscriptions above have been made.
                        if (f_nFTCode == 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "NSE FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        // When an expiry text is given, l_nMinDate is set from it against the 1980
                        // epoch, replacing any value chosen above.
                        if (f_strExpiryDate != null && f_strExpiryDate != "")
                        {
                            DateTime dtstart1 = new DateTime(1980, 01, 01);
                            DateTime dtend1 = Convert.ToDateTime(f_strExpiryDate);
                            TimeSpan ts = dtend1.Subtract(dtstart1);
                            l_nMinDate = (int)ts.TotalSeconds;
                        }
                        // The strike is scaled by 100 in the parameter itself, so the key, the
                        // request and the touchline step all see the scaled value. Example: 1250.5
                        // becomes 125050, and the int cast drops any fraction left after scaling.
                        f_nStrikePrice = f_nStrikePrice * 100;
                        int l_nNSEStrikePrice = (int)f_nStrikePrice;
                        // The option key uses the caller's instrument and option-type text as
                        // ASCII bytes, with the scaled strike.
                        if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nSegmentID, (int)CCommonConstants.MarketSegment.e_FO, f_nFTCode, Encoding.ASCII.GetBytes(f_strInstrument), l_nMinDate, l_nNSEStrikePrice, Encoding.ASCII.GetBytes(f_strOptionType), ref l_strTouchLineKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNSEFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        // A non-zero sequence number prefixes the key, for example 3@@K for FAR.
                        if (l_nSeqNumber > 0)
                        {
                            l_strTouchLineKey = l_nSeqNumber + "@@" + l_strTouchLineKey;
                        }
                        l_stInfoFeedNSEFAOReq = new tagInfoFeedNSEFAOProfileReq();
                        l_stInfoFeedNSEFAOReq.Instrument = new Byte[7];
                        l_stInfoFeedNSEFAOReq.MarketType = Convert.ToByte('N');
                        l_stInfoFeedNSEFAOReq.OptionType = new Byte[3];
                        l_stInfoFeedNSEFAOReq.FTCode = f_nFTCode;
                        l_stInfoFeedNSEFAOReq.ExpiryDate = l_nMinDate;
                        // Convert.ToInt32 rounds the scaled double to the nearest integer. For
                        // 125050.0 it gives the same 125050 as the cast used for the key.
                        l_stInfoFeedNSEFAOReq.StrikePrice = Convert.ToInt32(f_nStrikePrice);
                        // Instrument is a fixed 7-byte field and option type a fixed 3-byte field.
                        // Caller text longer than these makes the copies throw into the catch
                        // block.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strInstrument), 0, l_stInfoFeedNSEFAOReq.Instrument, 0, Encoding.ASCII.GetBytes(f_strInstrument).Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strOptionType), 0, l_stInfoFeedNSEFAOReq.OptionType, 0, Encoding.ASCII.GetBytes(f_strOptionType).Length);
                        if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                        {
                            if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                            {
                                TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        l_objListMktFeedNSEFAO.Add(l_stInfoFeedNSEFAOReq);
                        // A -1 from the touchline step ends the handler before REGISTER, so
                        // neither the option request nor a queued future request is sent.
                        if (-1 == ProcessNSEFAOTouchlineScrip(f_objFrmOptionClaculator, f_nFTCode, Encoding.ASCII.GetBytes(f_strInstrument),
                                                                            l_nMinDate, Convert.ToInt32(f_nStrikePrice), Encoding.ASCII.GetBytes(f_strOptionType), l_nSeqNumber))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        // Registers the option request, plus the index-future request when one was
                        // queued above.
                        if (l_objListMktFeedNSEFAO.Count > 0)
                        {
                            if (-1 == ProcessNSEFAOCntrlBCast(l_objListMktFeedNSEFAO, (int)CCommonConstants.BroadCast.REGISTER))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEFAOCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                        }
                        break;
                    // MCX FAO. With a zero price and an equity underlying, msg type 1 subscribes
                    // an MCX FAO record under the equity type. An index underlying adds an index
                    // future. The option itself is then keyed from the caller's FT code and the
                    // key info.
                    case CGlobalVariables.g_nSegmentId_MCXFAO:
                        if (f_objFrmOptionClaculator.UnderLyingPrice == 0 && f_objFrmOptionClaculator.m_bIsUnderLying == (int)CCommonConstants.eAsset.e_EQ)
                        {
                            switch (f_nMsgType)
                            {
                                case 1://MCXEQ
                                    // While IsDelayExists reports Processing for MCX FAO equity,
                                    // the handler returns and subscribes nothing.
                                    if ((int)CCommonConstants.ProcessStatus.Processing == CCommonFunctions.IsDelayExists((int)CCommonConstants.SegmentID.e_MCXFAO, (int)CCommonConstants.InstrumentType.e_Egality))
                                    {
                                        return;
                                    }
                                    l_nContractType = (int)CCommonConstants.InstrumentType.e_Egality;
                                    l_btStockSymbol = new byte[14];
                                    l_btMarket = Convert.ToByte('N');
                                    // Field 3 of the key info is read as the underlying
                                    // identifier; a missing or non-numeric field throws into the
                                    // catch block.
                                    l_nIdentifierUnderlying = Convert.ToInt32(l_sarrAppKeyFAOInfo[3]);
                                    l_aBtAppKey = Encoding.ASCII.GetBytes(f_strOptionType);
                                    // The cast truncates before scaling: a strike of 1250.7
                                    // becomes 1250, and the key carries 125000.
                                    l_nStrkprice = (int)f_nStrikePrice;
                                    l_nFTCode = f_nFTCode;
                                    l_btStockSymbol = Encoding.ASCII.GetBytes(f_strSymbol);
                                    // The key combines the segment, the equity type, the FT code,
                                    // the underlying identifier, the expiry seconds from the 1970
                                    // epoch, the scaled strike and the option-type bytes.
                                    if (-1 == CMCXFAOTouchlineDetail.CreateKey(l_nSegmentID, l_nContractType, l_nFTCode, l_nIdentifierUnderlying, l_nMinDate, l_nStrkprice * 100, l_aBtAppKey, ref l_strTouchLineKey))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "CMCXEQTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                        return;
                                    }
                                    l_stInfoFeedMCXFAOReq = new tagInfoFeedMCXFAOProfileReq();
                                    l_stInfoFeedMCXFAOReq.FTCode = l_nFTCode;
                                    l_stInfoFeedMCXFAOReq.IdentifierOfTheUnderlying = l_nIdentifierUnderlying;
                                    l_stInfoFeedMCXFAOReq.MCXContractExpiry = l_nMinDate;
                                    l_stInfoFeedMCXFAOReq.MCXOptionType = l_aBtAppKey;
                                    l_stInfoFeedMCXFAOReq.MCXStrikePrice = l_nStrkprice * 100;
                                    System.Buffer.BlockCopy(l_aBtAppKey, 0, l_stInfoFeedMCXFAOReq.MCXOptionType, 0, l_stInfoFeedMCXFAOReq.MCXOptionType.Length);
                                    if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                                    {
                                        if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                        {
                                            TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                    }
                                    l_objListMktFeedMCXFAO.Add(l_stInfoFeedMCXFAOReq);
                                    
                                    // A failure is only logged, and REGISTER still runs with the
                                    // queued request.
                                    if (-1 == ProcessMCXFAOTouchlineScrip(f_objFrmOptionClaculator, l_nFTCode, l_nIdentifierUnderlying, l_nMinDate, l_nStrkprice * 100, l_aBtAppKey, l_nSeqNumber, l_strSymbol))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessMCXSEEQTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                    }
                                    if (l_objListMktFeedMCXFAO.Count > 0)
                                    {
                                        if (-1 == ProcessMCXFAOCntrlBCast(l_objListMktFeedMCXFAO, (int)CCommonConstants.BroadCast.REGISTER))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessMCXSEEQCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                            return;
                                        }
                                    }
                                    break;
                            }
                        }//END : if (f_objFrmOptionClaculator.UnderLyingPrice == 0 && f_objFrmOptionClaculator.m_bIsUnderLying == (int)CCommonConstants.eAsset.e_EQ)
                        // For an index underlying, an index-future request with the caller's FT
                        // code, strike 0 and option type XX is queued. It is registered with the
                        // option at the end of the case.
                        if (f_objFrmOptionClaculator.m_bIsUnderLying == (int)CCommonConstants.eAsset.e_IDX)
                        {
                            if (f_nFTCode == 0)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "NSE FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            l_nIdentifierUnderlying = Convert.ToInt32(l_sarrAppKeyFAOInfo[3]);
                            l_nStrkprice = (int)f_nStrikePrice;
                            l_aBtAppKey = Encoding.ASCII.GetBytes("XX");

                            //To Get the Nearest FAR Expiry for settlement price panel
                            ArrayList l_objExpiryDate = new ArrayList();
                            ArrayList l_objConvertedExpDate = new ArrayList();
                            // Expiry dates for the symbol come back as two lists, raw values and
                            // converted values. A -1 is logged and ends the handler.
                            if (-1 == m_objMCXDataInfo.GetExpiryDates(f_strSymbol, true, ref l_objExpiryDate, ref l_objConvertedExpDate))
                            {
                                CErrorLog.WriteLog("CFrmOptionCalculator", "GetExpiryDate()", "MCX GetExpiryDates() failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            // Today at midnight, in seconds from the 1980 epoch. Once today has
                            // reached the first converted expiry, the second raw expiry is used;
                            // before that, the first. Both lists must be non-empty, and the raw
                            // list needs a second entry once the first has passed; otherwise the
                            // indexing throws into the catch block.
                            DateTime tSCurentDate = new DateTime(1980, 01, 01);
                            DateTime l_CurrentDate = DateTime.Today;
                            TimeSpan l_tSCurentDateDiff = l_CurrentDate.Subtract(tSCurentDate);
                            int l_nTSSeconds = (int)l_tSCurentDateDiff.TotalSeconds;
                            if (l_nTSSeconds >= (int)l_objConvertedExpDate[0])
                            {
                                l_nMinDate = (int)l_objExpiryDate[1];
                            }
                            else
                            {
                                l_nMinDate = (int)l_objExpiryDate[0];
                            }

                            CTickerPlantMCXScripInfo l_ObjDTMCXScripInfo = new CTickerPlantMCXScripInfo();
                            // The scrip matched by symbol and the chosen expiry supplies the
                            // underlying identifier for the future's key and request.
                            m_objMCXDataInfo.GetMCXScripInfo(f_strSymbol, l_nMinDate, ref l_ObjDTMCXScripInfo);

                            l_stInfoFeedMCXFAOReq = new tagInfoFeedMCXFAOProfileReq();
                            l_stInfoFeedMCXFAOReq.FTCode = f_nFTCode;
                            l_stInfoFeedMCXFAOReq.IdentifierOfTheUnderlying = l_ObjDTMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;
                            l_stInfoFeedMCXFAOReq.MCXContractExpiry = l_nMinDate;
                            l_stInfoFeedMCXFAOReq.MCXOptionType = Encoding.ASCII.GetBytes("XX");
                            l_stInfoFeedMCXFAOReq.MCXStrikePrice = 0;
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes("XX"), 0, l_stInfoFeedMCXFAOReq.MCXOptionType, 0, Encoding.ASCII.GetBytes("XX").Length);

                            // The future's key uses the index-future type, strike 0 and option
                            // type XX with the caller's FT code.
                            if (-1 == CMCXFAOTouchlineDetail.CreateKey(l_nSegmentID, (int)CCommonConstants.InstrumentType.e_Futureidx, f_nFTCode, l_ObjDTMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying, l_nMinDate, 0, Encoding.ASCII.GetBytes("XX"), ref l_strTouchLineKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNSEFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                            {
                                if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }
                            l_objListMktFeedMCXFAO.Add(l_stInfoFeedMCXFAOReq);
                            // Only the touchline step runs for the future, and a failure is only
                            // logged. The future's request is registered together with the option
                            // at the end of the case.
                            if (-1 == ProcessMCXFAOTouchlineScrip(f_objFrmOptionClaculator, f_nFTCode, l_ObjDTMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying, l_nMinDate, 0, l_aBtAppKey, l_nSeqNumber, l_strSymbol))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessMCXSEEQTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            }
                        }
                        CLINKLIST l_objClist = new CLINKLIST();
                        l_objPF.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentID.e_MCXFAO;
                        l_objPF.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.e_Futureidx;
                        l_objPF.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                        l_objPF.m_nContractType = l_nSeqNumber;
                        l_objPF.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

                        // FT code 0 stops the handler before the option is keyed.
                        if (f_nFTCode == 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "MCX FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        // The option's expiry uses the 1970 epoch, as at the start of the handler,
                        // and replaces the date chosen for the index future.
                        if (f_strExpiryDate != null && f_strExpiryDate != "")
                        {
                            DateTime dtstart1 = new DateTime(1970, 01, 01);
                            DateTime dtend1 = Convert.ToDateTime(f_strExpiryDate);
                            TimeSpan ts = dtend1.Subtract(dtstart1);
                            l_nMinDate = (int)ts.TotalSeconds;
                        }

                        l_btStockSymbol = new byte[14];
                        l_btMarket = Convert.ToByte('N');
                        // The underlying identifier, option type and strike for the option come
                        // from the key info and the caller, not from a scrip lookup.
                        l_nIdentifierUnderlying = Convert.ToInt32(l_sarrAppKeyFAOInfo[3]);
                        l_aBtAppKey = Encoding.ASCII.GetBytes(f_strOptionType);
                        l_nStrkprice = (int)f_nStrikePrice;
                        l_nFTCode = f_nFTCode;
                        l_btStockSymbol = Encoding.ASCII.GetBytes(f_strSymbol);

                        // The key type is the index-future constant, and the strike is scaled as
                        // (int)strike * 100.
                        if (-1 == CMCXFAOTouchlineDetail.CreateKey(l_nSegmentID, (int)CCommonConstants.InstrumentType.e_Futureidx, l_nFTCode, l_nIdentifierUnderlying, l_nMinDate, l_nStrkprice * 100, l_aBtAppKey, ref l_strTouchLineKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CMCXFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        l_stInfoFeedMCXFAOReq = new tagInfoFeedMCXFAOProfileReq();
                        // For a whole strike such as 1250 this gives 125000, the same value the
                        // key carries.
                        l_stInfoFeedMCXFAOReq.MCXStrikePrice = Convert.ToInt32(f_nStrikePrice) * 100;
                        l_stInfoFeedMCXFAOReq.MCXOptionType = l_aBtAppKey;
                        l_stInfoFeedMCXFAOReq.FTCode = f_nFTCode;
                        l_stInfoFeedMCXFAOReq.MCXContractExpiry = l_nMinDate;
                        l_stInfoFeedMCXFAOReq.IdentifierOfTheUnderlying = l_nIdentifierUnderlying;
                        Buffer.BlockCopy(l_stInfoFeedMCXFAOReq.MCXOptionType, 0, l_stInfoFeedMCXFAOReq.MCXOptionType, 0, l_stInfoFeedMCXFAOReq.MCXOptionType.Length);

                        if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                        {
                            if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                            {
                                TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        l_objListMktFeedMCXFAO.Add(l_stInfoFeedMCXFAOReq);
                        // A failed touchline step is only logged; registration below still runs.
                        if (-1 == ProcessMCXFAOTouchlineScrip(f_objFrmOptionClaculator, l_nFTCode, l_nIdentifierUnderlying, l_nMinDate, l_nStrkprice * 100, l_aBtAppKey, l_nSeqNumber, l_strSymbol))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessMCXSEEQTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                        }
                        // Registers every request queued in this case: any earlier MCX FAO request
                        // and the index future, plus the option.
                        if (l_objListMktFeedMCXFAO.Count > 0)
                        {
                            if (-1 == ProcessMCXFAOCntrlBCast(l_objListMktFeedMCXFAO, (int)CCommonConstants.BroadCast.REGISTER))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessMCXSEEQCntrlBCast() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                        }
                        break;
                    // NCDEX FAO. For an index underlying, a FUTCOM future request is queued first.
                    // The option is then keyed as OPTFUT with sequence number 0, so no key prefix
                    // is added.
                    case CGlobalVariables.g_nSegmentId_NCDEXFAO:
                        if (f_objFrmOptionClaculator.m_bIsUnderLying == (int)CCommonConstants.eAsset.e_IDX)
                        {
                            // FT code 0 stops the handler before anything is queued.
                            if (f_nFTCode == 0)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "l_objFrmOptionCalculator_SendEventBCastRequestEvnt()", "NCDEX FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }

                            l_nStrkprice = (int)f_nStrikePrice;
                            l_nSeqNumber = 0;
                            l_aBtAppKey = Encoding.ASCII.GetBytes("XX");
                            // The future's symbol comes from field 8 of the key info, not from
                            // f_strSymbol.
                            l_strSymbol = l_sarrAppKeyFAOInfo[8];
                            l_btStockSymbol = Encoding.ASCII.GetBytes(l_strSymbol);
                            l_btMarket = Convert.ToByte('N');
                            String[] l_sarrKeyEqInfo = f_strKeyEqInfo.Split('|');
                            l_stInfoReqNcdexFAO = new tagInfoFeedNCDEXFAOProfileReq();
                            l_stInfoReqNcdexFAO.FTCode = f_nFTCode;
                            // The future's expiry is field 4 of f_strKeyEqInfo, taken as an
                            // integer as it stands, with no epoch conversion.
                            l_stInfoReqNcdexFAO.ExpiryDate = Convert.ToInt32(l_sarrKeyEqInfo[4]);
                            l_stInfoReqNcdexFAO.OptionType = l_aBtAppKey;
                            l_stInfoReqNcdexFAO.StrikePrice = 0;
                            l_stInfoReqNcdexFAO.Symbol = l_btStockSymbol;
                            l_stInfoReqNcdexFAO.MarketType = l_btMarket;
                            // The instrument bytes are used as they are, with no fixed-size
                            // buffer, so the request holds exactly the length of the text.
                            l_stInfoReqNcdexFAO.Instrument = Encoding.ASCII.GetBytes("FUTCOM");
                            Buffer.BlockCopy(Encoding.ASCII.GetBytes("XX"), 0, l_stInfoReqNcdexFAO.OptionType, 0, Encoding.ASCII.GetBytes("XX").Length);

                            // Unlike the other FAO keys, the NCDEX key also includes the market
                            // byte and the symbol bytes.
                            if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(l_nSegmentID, (int)CCommonConstants.InstrumentType.e_Egality, f_nFTCode, l_stInfoReqNcdexFAO.Instrument, l_stInfoReqNcdexFAO.ExpiryDate, 0, l_stInfoReqNcdexFAO.OptionType, l_stInfoReqNcdexFAO.MarketType, l_btStockSymbol, ref l_strTouchLineKey))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNSEFAOTouchlineDetail.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                            if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                            {
                                if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                {
                                    TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                            }
                            l_objListMktFeedNCDEXFAO.Add(l_stInfoReqNcdexFAO);

                            // A failed touchline step is only logged, and the future request stays
                            // queued for the REGISTER call at the end of the case.
                            if (-1 == ProcessNCDEXFAOTouchlineScrip(f_objFrmOptionClaculator, f_nFTCode, l_stInfoReqNcdexFAO.Instrument,
                                                                                l_stInfoReqNcdexFAO.ExpiryDate, 0, l_aBtAppKey, l_btMarket, l_btStockSymbol, l_nSeqNumber))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessMCXSEEQTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            }
                        }
                        l_objPF.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CCommonConstants.SegmentID.e_MCXFAO;
                        l_objPF.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCommonConstants.InstrumentType.e_Futureidx;
                        l_objPF.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                        l_objPF.m_nContractType = l_nSeqNumber;
                        l_objPF.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

                        // FT code 0 stops the handler before the option is keyed. The index-future
                        // touchline step above has then already run, but its request has not been
                        // registered.
                        if (f_nFTCode == 0)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "NCDEX FAO FT Code is 0 .", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        // The option's expiry comes from the 1980 epoch. With no expiry text it
                        // stays at the value from the start of the handler, which is 0 when the
                        // handler started with none.
                        if (f_strExpiryDate != null && f_strExpiryDate != "")
                        {
                            DateTime dtstart1 = new DateTime(1980, 01, 01);
                            DateTime dtend1 = Convert.ToDateTime(f_strExpiryDate);
                            TimeSpan ts = dtend1.Subtract(dtstart1);
                            l_nMinDate = (int)ts.TotalSeconds;
                        }

                        l_btMarket = Convert.ToByte('N');
                        l_aBtAppKey = Encoding.ASCII.GetBytes(f_strOptionType);
                        l_nStrkprice = (int)f_nStrikePrice;
                        l_nFTCode = f_nFTCode;
                        l_btInstrument = Encoding.ASCII.GetBytes("OPTFUT");
                        l_btStockSymbol = Encoding.ASCII.GetBytes(f_strSymbol);
                        // Sequence number 0 means the key gets no prefix and the touchline step
                        // receives no relative position.
                        l_nSeqNumber = 0;
                        // The option key is built from the OPTFUT instrument, the expiry seconds,
                        // the strike truncated and scaled by 100, the option type, the market byte
                        // and the caller's symbol.
                        if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(l_nSegmentID, (int)CCommonConstants.InstrumentType.e_Egality, f_nFTCode, l_btInstrument, l_nMinDate, l_nStrkprice * 100, l_aBtAppKey, l_btMarket, l_btStockSymbol, ref l_strTouchLineKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCDEXFAOTouchlineScrip.CreateKey() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                            return;
                        }
                        l_stInfoReqNcdexFAO = new tagInfoFeedNCDEXFAOProfileReq();
                        l_stInfoReqNcdexFAO.FTCode = f_nFTCode;
                        l_stInfoReqNcdexFAO.ExpiryDate = l_nMinDate;
                        l_stInfoReqNcdexFAO.OptionType = l_aBtAppKey;
                        // l_nStrkprice is already an int, so this equals the key's strike: 1250.7
                        // becomes 1250 and then 125000.
                        l_stInfoReqNcdexFAO.StrikePrice = Convert.ToInt32(l_nStrkprice) * 100;
                        l_stInfoReqNcdexFAO.Symbol = l_btStockSymbol;
                        l_stInfoReqNcdexFAO.MarketType = l_btMarket;

                        l_stInfoReqNcdexFAO.Instrument = Encoding.ASCII.GetBytes("OPTFUT");
                        Buffer.BlockCopy(l_stInfoReqNcdexFAO.OptionType, 0, l_stInfoReqNcdexFAO.OptionType, 0, l_stInfoReqNcdexFAO.OptionType.Length);
                        if (m_objControlBCastMonitor.IsBCastKeyExist(l_strTouchLineKey) == 0)
                        {
                            if ((m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                            {
                                TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        l_objListMktFeedNCDEXFAO.Add(l_stInfoReqNcdexFAO);

                        // A failed touchline step is only logged, and registration below still
                        // runs.
                        if (-1 == ProcessNCDEXFAOTouchlineScrip(f_objFrmOptionClaculator, f_nFTCode, l_stInfoReqNcdexFAO.Instrument, l_nMinDate, l_stInfoReqNcdexFAO.StrikePrice, l_aBtAppKey, l_btMarket, l_btStockSymbol, l_nSeqNumber))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessNCDEXFAOTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                        }
                        // Registers the option, plus the FUTCOM request when an index underlying
                        // queued one.
                        if (l_objListMktFeedNCDEXFAO.Count > 0)
                        {
                            if (-1 == ProcessNCDEXFAOCntrlBCast(l_objListMktFeedNCDEXFAO, (int)CCommonConstants.BroadCast.REGISTER))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "OptionCalculatorAdd()", "ProcessNCDEXFAOTouchlineScrip() Failed", (Int16)CCommonConstants.LOG_TYPE.ERROR);
                                return;
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception ends the handler here with only its message logged. Steps already
                // completed, including REGISTER calls, are not undone.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "l_objfrmOptionCalculator_SendEventBCastRequestEvnt()", e.Message.ToString(), (Int16)CCommonConstants.LOG_TYPE.ERROR);
            }
        }

        #endregion
    }
}
