/*
 * Turns the instrument picked in the quick-watch view into a touchline search key and passes that
 * key to QuickWatchKeyFound with a second argument of 1, so the news headline view can filter on
 * it. Control runs through a switch on the exchange string and then a switch on the instrument
 * type. Each branch asks that exchange's data-info member for a scrip record, copies its FT code
 * and related fields, and builds the key with that exchange's CreateKey. Derivative branches
 * accept either a concrete expiry date, turned into seconds since a reference date, or
 * NEAR/NEXT/FAR; the keyword path walks contract lists, drops entries that CheckForExpiry marks as
 * not visible, and takes the first, second or third survivor. Several branches also read the
 * symbol, expiry and instrument combo boxes and the shared m_nTimeStamp field, so these must be
 * current before the call. The result is -1 for most lookup and key-building failures and 0
 * otherwise, including when no branch matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Text;
using System.ServiceProcess;
using System.Configuration.Install;



namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns a short status and does not throw for missing data. It returns -1 for most
        /// failed lookups, most zero FT codes and any failed CreateKey. It returns 0 on success,
        /// for an exchange or instrument type with no case, and when a NEAR/NEXT/FAR request leaves
        /// too few live contracts. f_strExchange, f_strInstrumentType, f_strExpiryDate and, for
        /// NCDEX, f_strInstrument steer the branch taken; the other strings are passed on to the
        /// data-info lookups. Convert.ToDateTime can throw on an expiry string that is neither a
        /// keyword nor a parsable date, and this method does not catch that exception.
        /// </summary>
        public short ProcessNewsHeadlineFilterFromQuickWatch(string f_strExchange, string f_strInstrumentType, int f_nMsgType, string f_strInstrument, string f_strSymbol, string f_StrGroupSeries, string f_strExpiryDate
            , string f_strOptionType, string f_strStrikePrice, string f_strSessionIndicator, string f_StrUniqueInfo)
        {
            //Show Quick Watch Scrip In News Headline Window
            int l_nSegmentId = 0;
            // Whichever CreateKey runs fills this by reference. QuickWatchKeyFound is called only
            // after CreateKey returned something other than -1, so a failed build never hands this
            // string on.
            string l_strKeyToSearch = "";
            // Stays 0 for a concrete expiry date and becomes 1, 2 or 3 for NEAR, NEXT or FAR. It
            // is then compared with the integer values of the CCommonConstants.ContractType
            // members. A branch runs only if this number equals one of those values; if none
            // matches, no filtering runs and the fresh record goes on to the FT code checks.
            int l_nContract_Type = 0;
            // Each instrument case sets a market-watch mode here. The MCX, NCDEX, COMEX, NYMEX and
            // NSE equity key builders receive it. The BSE, NSE F&O and economic-indicator keys
            // take the instrument type from the fetched record instead.
            Int32 l_nSym = 0;

            // Holds true throughout. It is passed only to the MCX and NCDEX
            // GetContractTypeRecordsWithSymbol calls when a contract type is requested.
            bool l_blFromQutoes = true;
            // Exchange strings are matched exactly and case-sensitively. Any other value, null
            // included, matches no case, and control falls through to the final return of 0
            // without building a key.
            switch (f_strExchange)
            {
                #region "BSE"
                // BSE handles EQUITY only. Any other instrument type leaves the inner switch with
                // no action, and the method returns 0.
                case "BSE":
                    {
                        l_nSegmentId = (int)Segment_Ids.BSE;
                        switch (f_strInstrumentType)
                        {
                            case "EQUITY":
                                l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.BSE_Equity;
                                // Only a message type of 1 starts the lookup. Any other value goes
                                // straight to the break, with no key and a result of 0.
                                if (f_nMsgType == 1)
                                {
                                    // A fresh record that GetBSEEQQuickWatch fills by reference
                                    // from the symbol string; nothing else about the request is
                                    // passed.
                                    TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                    // A -1 from the lookup is returned at once, with no log entry
                                    // from this method. A successful lookup whose FT code is 0
                                    // builds no key and still ends with 0.
                                    if (-1 == m_objBSEDataInfo.GetBSEEQQuickWatchData(f_strSymbol, ref l_objLorvaDexBSEEQScripInfo))
                                    {
                                        return -1;
                                    }
                                    else if (l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode != 0)
                                    {
                                        // The FT code becomes the instrument identifier in the BSE
                                        // key. The segment id and instrument type beside it come
                                        // from the record's message header, not from the local
                                        // segment and mode variables.
                                        int l_nReqdInstrumentIdentifier = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode;

                                        //-----------------creating key and assigning to the variable for search------
                                        if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                            l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_nReqdInstrumentIdentifier, ref l_strKeyToSearch))
                                        {
                                            // A failed key build is written to the quick-watch log
                                            // before -1 is returned, so QuickWatchKeyFound never
                                            // runs for this request.
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsFromQuickWatch()"
                                                                , "CBSEEQMarketPictureInfo.CreateKey() Failed", 1);
                                            return -1;
                                        }
                                        // Reached only after a non-null record with a non-zero FT
                                        // code and a successful key build. Control then breaks out
                                        // and the method returns 0.
                                        QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch
                                    }
                                }
                                break;
                        }
                    }
                    // Leaves the exchange switch after the inner BSE switch has finished, so
                    // control reaches the final return of 0.
                    break;
                #endregion
                #region "MCX"
                // MCX handles F&O and SPOT. Both cases share the scrip record created below, and a
                // lookup or the contract-type pick overwrites it.
                case "MCX":
                    {
                        // Every MCX key, futures or spot, starts with this segment id.
                        l_nSegmentId = (int)Segment_Ids.MCX;
                        // Because this starts as a non-null object, the null check further down
                        // catches only a null put back by a lookup or taken from a filtered list.
                        TickerPlant_MCX.CTickerPlantMCXScripInfo l_objLorvaDexMCXScripInfo = new TickerPlant_MCX.CTickerPlantMCXScripInfo();

                        // Instrument types are matched exactly against 'F&O' and 'SPOT'. Any other
                        // string leaves the MCX case without a key, and the method returns 0.
                        switch (f_strInstrumentType)
                        {
                            // The F&O case does not read the combo boxes. It needs f_nMsgType 1 to
                            // do anything, and its NEAR/NEXT/FAR path passes f_strInstrument to
                            // the contract lookup.
                            case "F&O":
                                {
                                    // Set before the message-type check, so it holds the F&O mode
                                    // even when no lookup runs. Only CreateKey reads it.
                                    l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.MCX_FUTCOM;
                                    if (f_nMsgType == 1)
                                    {
                                        #region "Get Quick WatchRecord for MCX FAO"
                                        // The FT code, strike price and underlying identifier for
                                        // the MCX F&O key, all copied later from the one chosen
                                        // scrip record.
                                        int l_nReqdInstrumentIdentifier = 0, l_nReqDStrikePrice = 0, l_nReqdIdentifierofUnderlying = 0;
                                        // MCX expiries are counted in seconds from midnight on 1
                                        // January 1970. For example, an expiry string that parses
                                        // to midnight on 2 January 1970 gives 86,400.
                                        DateTime l_objMCXReferenceDateTime = new DateTime(1970, 1, 1);
                                        // A linked list whose nodes are SortedLists.
                                        // GetContractTypeRecordsWithSymbol fills it on the
                                        // NEAR/NEXT/FAR path only; the direct-date path leaves it
                                        // empty.
                                        TickerPlant_Common.CLINKLIST l_objScripList = new TickerPlant_Common.CLINKLIST();
                                        // Stays null until it is copied from the chosen record.
                                        // CreateKey receives whatever byte array that record
                                        // holds.
                                        byte[] l_btOptionType = null;
                                        // Expiry in seconds, passed to CreateKey. It is computed
                                        // from a concrete date, or replaced on the keyword path by
                                        // the key of the chosen contract.
                                        int l_nMCXOptExp = 0;
                                        // Any expiry string other than the three keywords takes
                                        // the direct-date path. That includes null and empty,
                                        // which skip the conversion and look up with an expiry of
                                        // 0.
                                        if (f_strExpiryDate != "NEAR" && f_strExpiryDate != "NEXT" && f_strExpiryDate != "FAR")
                                        {
                                            // Null and empty strings are checked before parsing,
                                            // so they never reach Convert.ToDateTime. They still
                                            // go to GetMCXFAOQuickWatch with an expiry of 0.
                                            if (f_strExpiryDate != null && f_strExpiryDate != "")
                                            {
                                                // Convert.ToDateTime parses with the current
                                                // culture. A string like 03/04 can therefore mean
                                                // different days on machines with different date
                                                // settings, and an unparsable string throws
                                                // FormatException out of this method.
                                                DateTime l_objExpiryDate = Convert.ToDateTime(f_strExpiryDate);
                                                TimeSpan l_objTimeSpan = l_objExpiryDate.Subtract(l_objMCXReferenceDateTime);
                                                // TotalSeconds is cast to int, which drops any
                                                // fractional second. For example, noon on 1 January
                                                // 1970 gives 43,200.
                                                l_nMCXOptExp = (int)l_objTimeSpan.TotalSeconds;
                                            }
                                            // The direct-date lookup matches on symbol and expiry
                                            // seconds only. A -1 is returned without a log entry,
                                            // while the contract-list failure below is logged.
                                            if (-1 == m_objMCXDataInfo.GetMCXFAOQuickWatch(f_strSymbol, l_nMCXOptExp, ref l_objLorvaDexMCXScripInfo))
                                            {
                                                return -1;
                                            }
                                        }
                                        else
                                        {
                                            // Maps the keyword to 1, 2 or 3. Exactly one of these
                                            // assignments runs, because this else is reached only
                                            // when the string equals one of the three keywords.
                                            if (f_strExpiryDate == "NEAR")
                                            {
                                                l_nContract_Type = 1;
                                            }
                                            else if (f_strExpiryDate == "NEXT")
                                            {
                                                l_nContract_Type = 2;
                                            }
                                            else if (f_strExpiryDate == "FAR")
                                            {
                                                l_nContract_Type = 3;
                                            }
                                            // Fetches the contract lists for the symbol and
                                            // instrument strings. A failure is logged and returns
                                            // -1 before any filtering runs.
                                            if (-1 == m_objMCXDataInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, l_blFromQutoes, f_strInstrument, ref l_objScripList))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessCustomIndexChartFormforQuickWattch()"
                                                    , "GetContractTypeRecordsWithSymbol() Failed.", 1);
                                                return -1;
                                            }
                                            // The three branches below repeat the same filter and
                                            // differ only in the index they take: 0 for NEAR, 1
                                            // for NEXT and 2 for FAR.
                                            if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
                                            {
                                                //---------------------check the expiry days----
                                                int l_nTempCount = l_objScripList.GetNoOfNodes();

                                                // Every node is filtered, and each node's pick
                                                // overwrites the previous one, so the result comes
                                                // from the last node. If any node has too few live
                                                // contracts, the whole method ends with 0.
                                                for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                                {
                                                    // This new SortedList is replaced at once by the
                                                    // node cast below. The cast throws
                                                    // InvalidCastException if a node is not a SortedList
                                                    // of int to MCX scrip records.
                                                    SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                                    if (l_nListIterator == 0)
                                                    {
                                                        // The first pass takes GetFirstNode and later passes
                                                        // take GetNextNode, so the list keeps the position
                                                        // of the walk between these calls.
                                                        l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objScripList.GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objScripList.GetNextNode();
                                                    }
                                                    // Keys to drop are gathered first and removed after
                                                    // the scan. Removing from the SortedList while
                                                    // indexing it would shift later entries down and
                                                    // skip some of them.
                                                    ArrayList l_objArrayListToRemove = new ArrayList();
                                                    for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                    {
                                                        // Visibility starts at 1, which keeps the entry.
                                                        // CheckForExpiry sets it by reference, so if the
                                                        // check fails without touching it, the entry is
                                                        // kept.
                                                        short l_btVisibility = 1;
                                                        // The SortedList key is passed as the contract's
                                                        // date value, together with the record's delivery
                                                        // start date and the shared m_nTimeStamp. The
                                                        // outcome comes back only through the visibility
                                                        // flag.
                                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.MCX, m_nTimeStamp
                                                            , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter], l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objScripDetail.m_nDeliveryStartDate
                                                            , ref l_btVisibility))
                                                        {
                                                            // A failed check is logged but does not stop the
                                                            // scan. Whether the entry survives then depends on
                                                            // whatever value visibility holds.
                                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessCustomIndexChartFormforQuickWattch()"
                                                                , "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                                        }
                                                        // Any value other than 1 marks the contract for
                                                        // removal, so a check that sets 0 or 2 drops it.
                                                        if (l_btVisibility != 1)
                                                        {
                                                            // Keys, not values, are collected, because Remove on
                                                            // a SortedList works by key.
                                                            l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                        }
                                                    }
                                                    // Removal by key is exact, because keys within one
                                                    // SortedList are unique.
                                                    foreach (int l_nValue in l_objArrayListToRemove)
                                                    {
                                                        l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                    }
                                                    // A SortedList keeps its keys in ascending order, so
                                                    // index 0 is the smallest remaining key. For keys
                                                    // 100, 200 and 300 with 100 expired, NEAR takes 200.
                                                    if (l_objContractTypeFilterSortedList.Count > 0)
                                                    {
                                                        // Values[0] and Keys[0] refer to the same entry, so
                                                        // the record and its key stay paired.
                                                        l_objLorvaDexMCXScripInfo = l_objContractTypeFilterSortedList.Values[0];
                                                        // The chosen key replaces the expiry seconds, so
                                                        // CreateKey uses the chosen contract's value and
                                                        // never a parsed date.
                                                        l_nMCXOptExp = l_objContractTypeFilterSortedList.Keys[0];
                                                    }
                                                    else
                                                    {
                                                        // A node left empty by the filter returns 0, the
                                                        // same value as success, with no key built and
                                                        // nothing logged.
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                            {
                                                //---------------------check the expiry days----
                                                int l_nTempCount = l_objScripList.GetNoOfNodes();

                                                // The same walk as the NEAR branch, except that each
                                                // node must keep at least two live contracts and the
                                                // second-smallest key is taken.
                                                for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                                {
                                                    SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                                    if (l_nListIterator == 0)
                                                    {
                                                        l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objScripList.GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objScripList.GetNextNode();
                                                    }
                                                    ArrayList l_objArrayListToRemove = new ArrayList();
                                                    // Entries are checked in ascending key order.
                                                    // Removal is deferred until after this scan, so the
                                                    // indexes used here stay valid.
                                                    for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                    {
                                                        short l_btVisibility = 1;
                                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.MCX, m_nTimeStamp
                                                            , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter], l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objScripDetail.m_nDeliveryStartDate
                                                            , ref l_btVisibility))
                                                        {
                                                            // A failed check is logged and the entry is judged
                                                            // by the visibility it still holds, which starts at
                                                            // 1.
                                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                , "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                                        }
                                                        if (l_btVisibility != 1)
                                                        {
                                                            l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                        }
                                                    }
                                                    foreach (int l_nValue in l_objArrayListToRemove)
                                                    {
                                                        l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                    }
                                                    // NEXT needs more than one survivor. With keys 100,
                                                    // 200 and 300 and none removed, it takes 200; with
                                                    // only 300 left, the method returns 0.
                                                    if (l_objContractTypeFilterSortedList.Count > 1)
                                                    {
                                                        // The second entry's record and key are taken
                                                        // together, so the record and the expiry seconds
                                                        // passed to CreateKey describe the same contract.
                                                        l_objLorvaDexMCXScripInfo = l_objContractTypeFilterSortedList.Values[1];
                                                        l_nMCXOptExp = l_objContractTypeFilterSortedList.Keys[1];
                                                    }
                                                    else
                                                    {
                                                        // Too few live contracts in any node ends the method
                                                        // with 0 and no log entry.
                                                        return 0;
                                                    }
                                                }
                                            }
                                            else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                            {
                                                //---------------------check the expiry days----
                                                int l_nTempCount = l_objScripList.GetNoOfNodes();

                                                // The same walk again, this time needing at least
                                                // three live contracts per node.
                                                for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                                {
                                                    SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
                                                    if (l_nListIterator == 0)
                                                    {
                                                        l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objScripList.GetFirstNode();
                                                    }
                                                    else
                                                    {
                                                        l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)l_objScripList.GetNextNode();
                                                    }
                                                    ArrayList l_objArrayListToRemove = new ArrayList();
                                                    // The scan must finish before anything is removed;
                                                    // otherwise the index used for FAR below would refer
                                                    // to a shifted list.
                                                    for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                    {
                                                        short l_btVisibility = 1;
                                                        if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.MCX, m_nTimeStamp
                                                            , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter], l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objScripDetail.m_nDeliveryStartDate
                                                            , ref l_btVisibility))
                                                        {
                                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                , "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                                        }
                                                        if (l_btVisibility != 1)
                                                        {
                                                            l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                        }
                                                    }
                                                    foreach (int l_nValue in l_objArrayListToRemove)
                                                    {
                                                        l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                    }
                                                    // FAR needs at least three survivors. Keys 100, 200,
                                                    // 300 and 400 with 100 expired leave 200, 300 and
                                                    // 400, so FAR takes 400; three keys with one expired
                                                    // return 0.
                                                    if (l_objContractTypeFilterSortedList.Count > 2)
                                                    {
                                                        l_objLorvaDexMCXScripInfo = l_objContractTypeFilterSortedList.Values[2];
                                                        l_nMCXOptExp = l_objContractTypeFilterSortedList.Keys[2];
                                                    }
                                                    else
                                                    {
                                                        // Returns 0 with no key and no log entry when fewer
                                                        // than three contracts survive.
                                                        return 0;
                                                    }
                                                }
                                            }
                                        }
                                        // A null record here is logged and returns -1. A non-null
                                        // record came from either the direct-date lookup or the
                                        // last node's pick.
                                        if (l_objLorvaDexMCXScripInfo != null)
                                        {
                                            // The FT code, strike price, underlying identifier and
                                            // option-type bytes are all copied from the same
                                            // record, so the key describes one contract.
                                            l_nReqdInstrumentIdentifier = l_objLorvaDexMCXScripInfo.m_objScripDetail.m_nFTCode;
                                            l_nReqDStrikePrice = l_objLorvaDexMCXScripInfo.m_objScripDetail.m_nStrikePrice;
                                            l_nReqdIdentifierofUnderlying = l_objLorvaDexMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;

                                            l_btOptionType = l_objLorvaDexMCXScripInfo.m_objScripDetail.m_btOptionType;
                                        }
                                        else
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                , " l_objLorvaDexMCXScripInfo is null", 1);
                                            return -1;
                                        }
                                        // The MCX F&O key combines segment, mode, FT code,
                                        // underlying identifier, expiry seconds, strike and option
                                        // type. The expiry seconds come either from the parsed
                                        // date or from the chosen list key.
                                        if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nSym, l_nReqdInstrumentIdentifier
                                            , l_nReqdIdentifierofUnderlying, l_nMCXOptExp, l_nReqDStrikePrice, l_btOptionType , ref l_strKeyToSearch))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                , "CMCXFAOTouchlineDetail.CreateKey() Failed", 1);
                                            return -1;
                                        }
                                        #endregion
                                        // Reached only after a successful key build. The F&O case
                                        // then breaks, and the method returns 0.
                                        QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch
                                    }
                                }
                                break;
                            // MCX spot needs a non-empty symbol combo box. An empty one is logged
                            // and returns -1, even when f_nMsgType is not 1, because that check
                            // comes first.
                            case "SPOT":
                                {
                                    // The spot mode value goes into the spot key together with the
                                    // segment id.
                                    l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.MCX_SPOT;
                                    if (m_ComboBoxSymbol.Text != "")
                                    {
                                        if (f_nMsgType == 1)
                                        {
                                            #region "Get Quick Watch Record for MCX Spot"
                                            // The spot lookup uses only the symbol parameter, not
                                            // the combo box text checked above. A failure returns
                                            // -1 without a log entry.
                                            if (-1 == m_objMCXDataInfo.GetMCXSpotQuickWatch(f_strSymbol, ref l_objLorvaDexMCXScripInfo))
                                            {
                                                return -1;
                                            }
                                            int l_nReqdInstrumentIdentifier = 0, l_nUnderlyingIndex = 0;
                                            // A zero FT code returns -1 without logging. Otherwise
                                            // the record's instrument identifier becomes the
                                            // underlying index in the spot key.
                                            if (l_objLorvaDexMCXScripInfo.m_objScripDetail.m_nFTCode != 0)
                                            {
                                                l_nReqdInstrumentIdentifier = l_objLorvaDexMCXScripInfo.m_objScripDetail.m_nFTCode;
                                                l_nUnderlyingIndex = l_objLorvaDexMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier;
                                            }
                                            else
                                            {
                                                return -1;
                                            }
                                            // The spot key carries segment, mode, FT code and
                                            // underlying index only, with no expiry or strike.
                                            if (-1 == TickerPlant_MCX.CMCXSpotTouchlineDetail.CreateKey(l_nSegmentId, l_nSym, l_nReqdInstrumentIdentifier, l_nUnderlyingIndex, ref l_strKeyToSearch))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()"
                                                    , "CMCXSpotTouchlineDetail.CreateKey() Failed", 1);
                                                return -1;
                                            }

                                            #endregion
                                            // Called only when the spot key was built, after which
                                            // the SPOT case and then the MCX case break out to
                                            // return 0.
                                            QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch
                                        }
                                    }
                                    else
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "Error Symbol not Exists.", 1);
                                        return -1;
                                    }
                                }
                                break;
                        }
                        // Leaves the exchange switch after either MCX instrument case finishes
                        // without returning.
                        break;
                    }
                #endregion
                #region "NCDEX"
                // NCDEX mirrors MCX with F&O and SPOT cases. It counts expiry seconds from 1980
                // and can look up options as well as futures.
                case "NCDEX":
                    {
                        l_nSegmentId = (int)Segment_Ids.NCDEX;
                        // Shared by both NCDEX cases and overwritten by the lookups or the
                        // contract-type pick. Its FT code decides whether a key is built.
                        TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objLorvaDexNCDEXScripInfo = new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo();

                        switch (f_strInstrumentType)
                        {
                            case "F&O":
                                {
                                    l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.NCDEX_FUTCOM;
                                    // F&O needs both the symbol and expiry combo boxes filled.
                                    // Otherwise the case ends quietly and the method returns 0,
                                    // whereas NCDEX spot returns -1 for an empty symbol.
                                    if (m_ComboBoxSymbol.Text != "" && m_ComboBoxExpiryDate.Text != "")
                                    {
                                        if (f_nMsgType == 1)
                                        {
                                            #region "Get Quick WatchRecord for NCDEX FAO"
                                            // Expiry seconds, FT code and strike for the NCDEX
                                            // key. The expiry is parsed from the date or taken
                                            // from the chosen list key; the other two come from
                                            // the record.
                                            int l_nExpDateNCDEX = 0, l_nReqdInstrumentIdentifier = 0, l_nReqDStrikePrice = 0;
                                            // These preset arrays never reach CreateKey. The only
                                            // path to the key replaces each one with the record's
                                            // own array, and the other path returns 0 first.
                                            byte[] l_btInstrumentName = new byte[7];
                                            byte[] l_btOptionType = new byte[3];
                                            byte[] l_btExchangeSymbol = new byte[11];
                                            // The product type stays 0 until it is set to the byte
                                            // for 'N', which is 78, once a record with a non-zero
                                            // FT code is found.
                                            byte l_btProductType = 0;

                                            // Reference date is 1 January 1980. An expiry of 1
                                            // January 1981 gives 366 days, or 31,622,400 seconds,
                                            // because 1980 is a leap year.
                                            DateTime l_objNCDEXReferenceDateTime = new DateTime(1980, 1, 1);
                                             // Filled only on the NEAR/NEXT/FAR path by
                                             // GetContractTypeRecordsWithSymbol, which for NCDEX
                                             // takes no instrument argument.
                                             TickerPlant_Common.CLINKLIST l_objScripList = new TickerPlant_Common.CLINKLIST();

                                            // Null and empty expiry strings also take this direct
                                            // path and are looked up with an expiry of 0.
                                            if (f_strExpiryDate != "NEAR" && f_strExpiryDate != "NEXT" && f_strExpiryDate != "FAR")
                                            {
                                                if (f_strExpiryDate != null && f_strExpiryDate != "")
                                                {
                                                    // An unparsable string throws FormatException here.
                                                    // The placeholder strings that COMEX and NYMEX
                                                    // screen out first are not screened here.
                                                    DateTime l_objExpiryDate = Convert.ToDateTime(f_strExpiryDate);
                                                    TimeSpan l_objTimeSpan = l_objExpiryDate.Subtract(l_objNCDEXReferenceDateTime);
                                                    // Dates before 1980 give negative seconds, which are
                                                    // passed to the lookup unchanged.
                                                    l_nExpDateNCDEX = (int)l_objTimeSpan.TotalSeconds;
                                                }
                                                // OPTFUT goes to the option lookup, which also
                                                // matches the strike price and option type strings.
                                                // Every other instrument uses the futures lookup by
                                                // symbol and expiry alone.
                                                if (f_strInstrument == "OPTFUT")
                                                {
                                                    // Either lookup returns -1 on failure with nothing
                                                    // logged here. On success the shared record is
                                                    // filled by reference.
                                                    if (-1 == m_objNCDEXDataInfo.GetNCDEXOptionQuickWatch(f_strSymbol, l_nExpDateNCDEX, f_strStrikePrice, f_strOptionType, ref l_objLorvaDexNCDEXScripInfo))
                                                    {
                                                        return -1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOQuickWatch(f_strSymbol, l_nExpDateNCDEX, ref l_objLorvaDexNCDEXScripInfo))
                                                    {
                                                        return -1;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Sets 1, 2 or 3 from the keyword. The outer test
                                                // guarantees that one of these three assignments
                                                // runs.
                                                if (f_strExpiryDate == "NEAR")
                                                {
                                                    l_nContract_Type = 1;
                                                }
                                                else if (f_strExpiryDate == "NEXT")
                                                {
                                                    l_nContract_Type = 2;
                                                }
                                                else if (f_strExpiryDate == "FAR")
                                                {
                                                    l_nContract_Type = 3;
                                                }
                                                // A failure is logged and returns -1 before any
                                                // filtering.
                                                if (-1 == m_objNCDEXDataInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, l_blFromQutoes, ref l_objScripList))
                                                {
                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                             , "NCDEX  FAO GetContractTypeRecordsWithSymbol() Failed .", 1);
                                                    return -1;
                                                }
                                                // The same three-way pick as MCX, but CheckForExpiry
                                                // receives the NCDEX segment id and each record's
                                                // no-delivery start date.
                                                if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
                                                {
                                                    //---------------------check the expiry days----
                                                    int l_nTempCount = l_objScripList.GetNoOfNodes();

                                                    // As with MCX, the last node's pick wins, and any
                                                    // node with too few live entries ends the method
                                                    // with 0.
                                                    for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                                    {
                                                        SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                                        if (l_nListIterator == 0)
                                                        {
                                                            // The cast expects a SortedList of int to NCDEX
                                                            // scrip records, and throws InvalidCastException for
                                                            // any other node type.
                                                            l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objScripList.GetFirstNode();
                                                        }
                                                        else
                                                        {
                                                            l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objScripList.GetNextNode();
                                                        }
                                                        ArrayList l_objArrayListToRemove = new ArrayList();
                                                        for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                        {
                                                            short l_btVisibility = 1;
                                                            // A failed check leaves the visibility at its
                                                            // starting value of 1, so the entry is kept and may
                                                            // still be chosen.
                                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NCDEX, m_nTimeStamp
                                                                , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                                , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_btVisibility))
                                                            {
                                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                    , "CCommonFunctions.CheckForExpiry() for NCDEX  Failed.", 1);
                                                            }
                                                            // Only a visibility of exactly 1 keeps an entry.
                                                            if (l_btVisibility != 1)
                                                            {
                                                                l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                            }
                                                        }
                                                        foreach (int l_nValue in l_objArrayListToRemove)
                                                        {
                                                            l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                        }
                                                        if (l_objContractTypeFilterSortedList.Count > 0)
                                                        {
                                                            // Index 0 of the filtered node is its smallest
                                                            // remaining key. That record and key become the
                                                            // NCDEX selection.
                                                            l_objLorvaDexNCDEXScripInfo = l_objContractTypeFilterSortedList.Values[0];
                                                            l_nExpDateNCDEX = l_objContractTypeFilterSortedList.Keys[0];
                                                        }
                                                        else
                                                        {
                                                            // A node with no live contracts ends the method with
                                                            // 0 and builds no key.
                                                            return 0;
                                                        }
                                                    }
                                                }
                                                else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                                {
                                                    //---------------------check the expiry days----
                                                    int l_nTempCount = l_objScripList.GetNoOfNodes();

                                                    // The NEXT walk repeats the filter above and keeps
                                                    // the second-smallest remaining key of each node.
                                                    for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                                    {
                                                        SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                                        if (l_nListIterator == 0)
                                                        {
                                                            l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objScripList.GetFirstNode();
                                                        }
                                                        else
                                                        {
                                                            l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objScripList.GetNextNode();
                                                        }
                                                        ArrayList l_objArrayListToRemove = new ArrayList();
                                                        for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                        {
                                                            short l_btVisibility = 1;
                                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NCDEX, m_nTimeStamp
                                                                 , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                                 , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_btVisibility))
                                                            {
                                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                    , "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                                            }
                                                            if (l_btVisibility != 1)
                                                            {
                                                                l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                            }
                                                        }
                                                        foreach (int l_nValue in l_objArrayListToRemove)
                                                        {
                                                            l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                        }
                                                        // NEXT needs two survivors per node and takes the
                                                        // second. With a single survivor the method returns
                                                        // 0.
                                                        if (l_objContractTypeFilterSortedList.Count > 1)
                                                        {
                                                            l_objLorvaDexNCDEXScripInfo = l_objContractTypeFilterSortedList.Values[1];
                                                            l_nExpDateNCDEX = l_objContractTypeFilterSortedList.Keys[1];
                                                        }
                                                        else
                                                        {
                                                            return 0;
                                                        }
                                                    }
                                                }
                                                else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                                {
                                                    //---------------------check the expiry days----
                                                    int l_nTempCount = l_objScripList.GetNoOfNodes();

                                                    // The FAR walk repeats the filter and needs three
                                                    // survivors in every node.
                                                    for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                                    {
                                                        SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
                                                        if (l_nListIterator == 0)
                                                        {
                                                            l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objScripList.GetFirstNode();
                                                        }
                                                        else
                                                        {
                                                            l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)l_objScripList.GetNextNode();
                                                        }
                                                        ArrayList l_objArrayListToRemove = new ArrayList();
                                                        for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                        {
                                                            short l_btVisibility = 1;
                                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NCDEX, m_nTimeStamp
                                                                 , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                                 , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_btVisibility))
                                                            {
                                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                    , "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                                            }
                                                            if (l_btVisibility != 1)
                                                            {
                                                                l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                            }
                                                        }
                                                        foreach (int l_nValue in l_objArrayListToRemove)
                                                        {
                                                            l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                        }
                                                        // FAR takes index 2. For surviving keys 10, 20 and
                                                        // 30 that is 30, and with only two survivors the
                                                        // method returns 0.
                                                        if (l_objContractTypeFilterSortedList.Count > 2)
                                                        {
                                                            l_objLorvaDexNCDEXScripInfo = l_objContractTypeFilterSortedList.Values[2];
                                                            l_nExpDateNCDEX = l_objContractTypeFilterSortedList.Keys[2];
                                                        }
                                                        else
                                                        {
                                                            return 0;
                                                        }
                                                    }
                                                }
                                            }
                                            // A zero FT code returns 0 with no log entry here. The
                                            // COMEX, NYMEX and NSE F&O branches return -1 for a
                                            // zero FT code.
                                            if (l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                                            {
                                                // The key fields are copied from the chosen record,
                                                // so the preset arrays above are discarded on this
                                                // path.
                                                l_nReqdInstrumentIdentifier = l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;
                                                l_nReqDStrikePrice = l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice;
                                                l_btInstrumentName = l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName;
                                                l_btOptionType = l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType;
                                                l_btExchangeSymbol = l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol;
                                                // The product type is fixed to 'N' for every NCDEX
                                                // F&O key; the NSE equity key uses the same byte.
                                                l_btProductType = Convert.ToByte('N');
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                            // The NCDEX F&O key has nine parts: segment, mode, FT
                                            // code, instrument name, expiry seconds, strike,
                                            // option type, product type and exchange symbol.
                                            if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nSym, l_nReqdInstrumentIdentifier
                                                , l_btInstrumentName, l_nExpDateNCDEX, l_nReqDStrikePrice, l_btOptionType, l_btProductType, l_btExchangeSymbol, ref l_strKeyToSearch))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                    , "CNCDEXFAOTouchlineDetail.CreateKey() Failed", 1);
                                                return -1;
                                            }

                                            #endregion
                                            // Reached only after a successful NCDEX key build. The
                                            // F&O case then breaks and the method returns 0.
                                            QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch

                                        }
                                    }
                                }
                                break;
                            // Spot needs a non-empty symbol combo box. An empty one returns -1
                            // without a log entry, before f_nMsgType is checked.
                            case "SPOT":
                                {
                                    l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.NCDEX_SPOT;
                                    if (m_ComboBoxSymbol.Text != "")
                                    {
                                        if (f_nMsgType == 1)
                                        {
                                            #region "Get Quick Watch Record for NCDEX Spot"
                                            // The spot lookup uses only f_strSymbol. A failure
                                            // returns -1 without a log entry.
                                            if (-1 == m_objNCDEXDataInfo.GetNCDEXSpotQuickWatch(f_strSymbol, ref l_objLorvaDexNCDEXScripInfo))
                                            {
                                                return -1;
                                            }
                                            int l_nReqdInstrumentIdentifier = 0;
                                            byte[] l_btExchangeSymbol = new byte[11];
                                            // A zero FT code returns 0. Otherwise the FT code and
                                            // the record's exchange symbol bytes form the spot
                                            // key.
                                            if (l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
                                            {
                                                l_nReqdInstrumentIdentifier = l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;
                                                l_btExchangeSymbol = l_objLorvaDexNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol;
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                            // The spot key is segment, mode, FT code and exchange
                                            // symbol, with no expiry or strike.
                                            if (-1 == TickerPlant_NCDEX.CNCDEXSpotTouchlineDetail.CreateKey(l_nSegmentId, l_nSym, l_nReqdInstrumentIdentifier
                                                                                            , l_btExchangeSymbol, ref l_strKeyToSearch))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()"
                                                    , "CNCDEXSpotTouchlineDetail.CreateKey() Failed", 1);
                                                return -1;
                                            }
                                            #endregion
                                            // Called only when the spot key was built. The SPOT
                                            // case then breaks out, and the method returns 0.
                                            QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch

                                        }
                                    }
                                    else
                                    {
                                        return -1;
                                    }
                                }
                                break;
                        }
                    }
                    // Leaves the exchange switch after either NCDEX instrument case, reaching the
                    // final return of 0.
                    break;
                #endregion
                #region "COMEX"
                // COMEX has only an F&O case. Its expiry placeholders ' -SELECT- ', 'N/A' and
                // empty end the case before any lookup.
                case "COMEX":
                    {
                        l_nSegmentId = (int)Segment_Ids.COMEX;
                        // Shared by both expiry paths. Its FT code and exchange symbol are the
                        // only record fields the COMEX key reads.
                        TickerPlant_COMEX.CTickerPlantCOMEXScripInfo l_objLorvaDexCOMEXScripInfo = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();

                        switch (f_strInstrumentType)
                        {
                            case "F&O":
                                l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.COMEX_FUTCOM;
                                // This break leaves only the inner switch. The outer case then
                                // breaks too, and the method returns 0.
                                if (f_strExpiryDate == " -SELECT- " || f_strExpiryDate == "N/A" || f_strExpiryDate == "")
                                {
                                    break;
                                }
                                // Unlike MCX F&O, this path does not look at f_nMsgType. It needs
                                // both the symbol and expiry combo boxes non-empty, and otherwise
                                // returns 0.
                                if (m_ComboBoxSymbol.Text != "" && m_ComboBoxExpiryDate.Text != "")
                                {
                                    #region "Get Quick WatchRecord for COMEX FAO"

                                    // l_nFtcode carries expiry seconds, parsed from the date or
                                    // taken from the chosen key. l_btNextstrikePrice later carries
                                    // the record's FT code for the key.
                                    Int32 l_nFtcode = 0, l_btNextstrikePrice = 0;
                                    // Stays 0 unless the session string is exactly ETH or RTH; in
                                    // that case it takes that enum member's integer value.
                                    Int32 l_nSessionIndicator = 0;
                                    // Replaced by the record's exchange symbol array before
                                    // CreateKey, because a zero FT code returns first. The preset
                                    // size of 21 therefore does not limit the key.
                                    byte[] l_btExchangeSymbol = new byte[21];
                                    DateTime l_objRef = new DateTime(1980, 1, 1);
                                    TickerPlant_Common.CTickerPlantPortFolioInfo l_objInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    TickerPlant_Common.CLINKLIST l_nScripList = new TickerPlant_Common.CLINKLIST();

                                    if (f_strExpiryDate != "NEAR" && f_strExpiryDate != "NEXT" && f_strExpiryDate != "FAR")
                                    {
                                        if (f_strExpiryDate != null && f_strExpiryDate != "")
                                        {
                                            DateTime l_objExpiryDate = Convert.ToDateTime(f_strExpiryDate);
                                            TimeSpan l_objTimeSpan = l_objExpiryDate.Subtract(l_objRef);
                                            // Counted from 1 January 1980. A date at 06:00 on 2
                                            // January 1980 gives 86,400 + 21,600 = 108,000
                                            // seconds.
                                            l_nFtcode = (int)l_objTimeSpan.TotalSeconds;
                                        }

                                        // An empty or unknown session string passes 0 to the
                                        // lookup.
                                        if (f_strSessionIndicator == "ETH")
                                        {
                                            l_nSessionIndicator = (int)TickerPlant_Common.CCommonConstants.SessionIndicator.ETH;
                                        }
                                        else if (f_strSessionIndicator == "RTH")
                                        {
                                            l_nSessionIndicator = (int)TickerPlant_Common.CCommonConstants.SessionIndicator.RTH;
                                        }
                                        // The direct lookup matches instrument, symbol, option
                                        // type, strike, expiry seconds and session. A failure
                                        // returns -1 without a log entry.
                                        if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, l_nFtcode, l_nSessionIndicator, ref l_objLorvaDexCOMEXScripInfo))
                                        {
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        #region "Expiry"
                                        if (f_strExpiryDate == "NEAR")
                                        {
                                            l_nContract_Type = 1;
                                        }
                                        else if (f_strExpiryDate == "NEXT")
                                        {
                                            l_nContract_Type = 2;
                                        }
                                        else if (f_strExpiryDate == "FAR")
                                        {
                                            l_nContract_Type = 3;
                                        }
                                        // Session mapping is the same as on the direct path, but
                                        // here the value goes into the request record.
                                        if (f_strSessionIndicator == "ETH")
                                        {
                                            l_nSessionIndicator = (int)TickerPlant_Common.CCommonConstants.SessionIndicator.ETH;
                                        }
                                        else if (f_strSessionIndicator == "RTH")
                                        {
                                            l_nSessionIndicator = (int)TickerPlant_Common.CCommonConstants.SessionIndicator.RTH;
                                        }

                                        // The contract request is built from the combo boxes, not
                                        // from f_strSymbol or f_strInstrument, so the dialog's
                                        // current selection must match the scrip being asked for.
                                        l_objInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)Exchange_Segments.COMEX;
                                        l_objInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)Segment_Instruments.FUTCOM;
                                        // ASCII encoding turns any non-ASCII character in the
                                        // combo text into '?' before the lookup sees it.
                                        l_objInfo.m_btCodeSymbol = ASCIIEncoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                        l_objInfo.m_nContractType = l_nContract_Type;
                                        l_objInfo.m_nSessionIndicator = l_nSessionIndicator;
                                        l_objInfo.m_btInstrument = ASCIIEncoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

                                        // GetCOMEXFAOScripInfo fills the linked list by reference
                                        // from the request. A failure is logged and returns -1.
                                        if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(l_objInfo, ref l_nScripList))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                              , "COMEX FAO GetCOMEXFAOScripInfo() Failed .", 1);
                                            return -1;
                                        }
                                        // The same NEAR/NEXT/FAR pick as the other exchanges.
                                        // Entries are checked against the COMEX segment id and
                                        // each record's first delivery date.
                                        if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
                                        {
                                            //---------------------check the expiry days----
                                            int l_nTempCount = l_nScripList.GetNoOfNodes();

                                            // Each node overwrites the choice, so the record from
                                            // the last node goes on to the FT code check.
                                            for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                            {
                                                SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
                                                if (l_nListIterator == 0)
                                                {
                                                    // The cast expects a SortedList of int to COMEX
                                                    // scrip records.
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)l_nScripList.GetFirstNode();
                                                }
                                                else
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)l_nScripList.GetNextNode();
                                                }
                                                ArrayList l_objArrayListToRemove = new ArrayList();
                                                for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                {
                                                    short l_btVisibility = 1;
                                                    // The key and the record's first delivery date are
                                                    // checked against m_nTimeStamp. The answer comes
                                                    // back only through the visibility flag.
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.COMEX, m_nTimeStamp
                                                        , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                        , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref l_btVisibility))
                                                    {
                                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                           , "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
                                                    }
                                                    // An entry stays only when visibility is exactly 1.
                                                    if (l_btVisibility != 1)
                                                    {
                                                        l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                    }
                                                }
                                                foreach (int l_nValue in l_objArrayListToRemove)
                                                {
                                                    l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                }
                                                if (l_objContractTypeFilterSortedList.Count > 0)
                                                {
                                                    // The first surviving entry's record is chosen.
                                                    // CreateKey below reads the FT code and exchange
                                                    // symbol from it.
                                                    l_objLorvaDexCOMEXScripInfo = l_objContractTypeFilterSortedList.Values[0];
                                                    l_nFtcode = l_objContractTypeFilterSortedList.Keys[0];
                                                }
                                                else
                                                {
                                                    // A node with no surviving contract ends the method
                                                    // with 0.
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            //---------------------check the expiry days----
                                            int l_nTempCount = l_nScripList.GetNoOfNodes();

                                            // The NEXT walk for COMEX needs two survivors per
                                            // node.
                                            for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                            {
                                                SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
                                                if (l_nListIterator == 0)
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)l_nScripList.GetFirstNode();
                                                }
                                                else
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)l_nScripList.GetNextNode();
                                                }
                                                ArrayList l_objArrayListToRemove = new ArrayList();
                                                for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                {
                                                    short l_btVisibility = 1;
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.COMEX, m_nTimeStamp
                                                        , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                        , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref l_btVisibility))
                                                    {
                                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                           , "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
                                                    }
                                                    if (l_btVisibility != 1)
                                                    {
                                                        l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                    }
                                                }
                                                foreach (int l_nValue in l_objArrayListToRemove)
                                                {
                                                    l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                }
                                                // Takes the second-smallest surviving key. With keys
                                                // 5 and 9 surviving, NEXT takes 9.
                                                if (l_objContractTypeFilterSortedList.Count > 1)
                                                {
                                                    l_objLorvaDexCOMEXScripInfo = l_objContractTypeFilterSortedList.Values[1];
                                                    l_nFtcode = l_objContractTypeFilterSortedList.Keys[1];
                                                }
                                                else
                                                {
                                                    // One survivor or none ends the method with 0.
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            //---------------------check the expiry days----
                                            int l_nTempCount = l_nScripList.GetNoOfNodes();

                                            // The FAR walk for COMEX needs three survivors per
                                            // node.
                                            for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                            {
                                                SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
                                                if (l_nListIterator == 0)
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)l_nScripList.GetFirstNode();
                                                }
                                                else
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)l_nScripList.GetNextNode();
                                                }
                                                ArrayList l_objArrayListToRemove = new ArrayList();
                                                for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                {
                                                    short l_btVisibility = 1;
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.COMEX, m_nTimeStamp
                                                        , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                        , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref l_btVisibility))
                                                    {
                                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                           , "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
                                                    }
                                                    if (l_btVisibility != 1)
                                                    {
                                                        l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                    }
                                                }
                                                foreach (int l_nValue in l_objArrayListToRemove)
                                                {
                                                    l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                }
                                                // Takes the third-smallest surviving key. Keys 5, 9
                                                // and 12 surviving give 12.
                                                if (l_objContractTypeFilterSortedList.Count > 2)
                                                {
                                                    l_objLorvaDexCOMEXScripInfo = l_objContractTypeFilterSortedList.Values[2];
                                                    l_nFtcode = l_objContractTypeFilterSortedList.Keys[2];
                                                }
                                                else
                                                {
                                                    // Fewer than three survivors ends the method with 0.
                                                    return 0;
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                    // A zero FT code on the chosen record is logged and returns
                                    // -1, on either expiry path.
                                    if ((l_objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode != 0))
                                    {
                                        l_btNextstrikePrice = l_objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
                                        // The record's exchange symbol replaces the preset 21-byte
                                        // array before it reaches CreateKey.
                                        l_btExchangeSymbol = l_objLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol;


                                    }
                                    else
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                           , "Error FtCode do not Exists.", 1);
                                        return -1;
                                    }
                                    // The COMEX key uses only segment, mode, FT code and exchange
                                    // symbol. Expiry and session affect it only through which
                                    // record was chosen.
                                    if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nSym, l_btNextstrikePrice, l_btExchangeSymbol, ref l_strKeyToSearch))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                         , "CCOMEXFAOTouchlineDetail.CreateKey() Failed", 1);
                                        return -1;
                                    }
                                    #endregion

                                    // Reached only after a successful COMEX key build. Both
                                    // switches then break, and the method returns 0.
                                    QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch

                                }
                                break;
                        }
                        break;
                    }
                #endregion
                #region "NYMEX"
                // NYMEX repeats the COMEX flow with NYMEX types and lookups. The same placeholders
                // end the case early.
                case "NYMEX":
                    {
                        l_nSegmentId = (int)Segment_Ids.NYMEX;
                        // Shared by both expiry paths. Only its FT code and exchange symbol feed
                        // the key.
                        TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo l_objLorvaDexNYMEXScripInfo = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();

                        switch (f_strInstrumentType)
                        {
                            case "F&O":
                                l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.NYMEX_FUTCOM;
                                // This break leaves only the inner switch, so the method returns 0
                                // without a lookup.
                                if (f_strExpiryDate == " -SELECT- " || f_strExpiryDate == "N/A" || f_strExpiryDate == "")
                                {
                                    break;
                                }
                                // Like COMEX, this needs the symbol and expiry combo boxes filled
                                // and does not check f_nMsgType.
                                if (m_ComboBoxSymbol.Text != "" && m_ComboBoxExpiryDate.Text != "")
                                {
                                    #region "Get Quick WatchRecord for NYMEX FAO"
                                    // l_nTFTCode holds the parsed expiry seconds for the direct
                                    // lookup. l_nFtCode holds the key chosen on the NEAR/NEXT/FAR
                                    // path.
                                    Int32 l_nTFTCode = 0;
                                    Int32 l_nSessionIndicator = 0;
                                    Int32 l_nFtCode = 0, l_btNextstrikePrice = 0;
                                    // Replaced by the record's exchange symbol before CreateKey,
                                    // because a zero FT code returns -1 first.
                                    byte[] l_btExchangeSymbol = new byte[21];
                                    TickerPlant_Common.CTickerPlantPortFolioInfo l_objInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                    TickerPlant_Common.CLINKLIST l_nScripList = new TickerPlant_Common.CLINKLIST();

                                    if (f_strExpiryDate != "NEAR" && f_strExpiryDate != "NEXT" && f_strExpiryDate != "FAR")
                                    {
                                        if (f_strExpiryDate != null && f_strExpiryDate != "")
                                        {
                                            // The 1980 reference date is created only when a date
                                            // string is present.
                                            DateTime l_objRef = new DateTime(1980, 1, 1);
                                            DateTime l_objExpiryDate = Convert.ToDateTime(f_strExpiryDate);
                                            TimeSpan l_objTimeSpan = l_objExpiryDate.Subtract(l_objRef);
                                            // The same conversion as COMEX. The result is used
                                            // only for the direct lookup.
                                            l_nTFTCode = (int)l_objTimeSpan.TotalSeconds;
                                        }

                                        // Stays 0 unless the session string is exactly ETH or RTH.
                                        if (f_strSessionIndicator == "ETH")
                                        {
                                            l_nSessionIndicator = (int)TickerPlant_Common.CCommonConstants.SessionIndicator.ETH;
                                        }
                                        else if (f_strSessionIndicator == "RTH")
                                        {
                                            l_nSessionIndicator = (int)TickerPlant_Common.CCommonConstants.SessionIndicator.RTH;
                                        }

                                        // A failed direct lookup returns -1 without a log entry.
                                        if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, l_nTFTCode, l_nSessionIndicator, ref l_objLorvaDexNYMEXScripInfo))
                                        {
                                            return -1;
                                        }
                                    }
                                    else
                                    {
                                        #region "Expiry"
                                        if (f_strExpiryDate == "NEAR")
                                        {
                                            l_nContract_Type = 1;
                                        }
                                        else if (f_strExpiryDate == "NEXT")
                                        {
                                            l_nContract_Type = 2;
                                        }
                                        else if (f_strExpiryDate == "FAR")
                                        {
                                            l_nContract_Type = 3;
                                        }
                                        if (f_strSessionIndicator == "ETH")
                                        {
                                            l_nSessionIndicator = (int)TickerPlant_Common.CCommonConstants.SessionIndicator.ETH;
                                        }
                                        else if (f_strSessionIndicator == "RTH")
                                        {
                                            l_nSessionIndicator = (int)TickerPlant_Common.CCommonConstants.SessionIndicator.RTH;
                                        }
                                        // As with COMEX, the request comes from the combo boxes,
                                        // with NYMEX as the segment and FUTCOM as the instrument
                                        // type.
                                        l_objInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)Exchange_Segments.NYMEX;
                                        l_objInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)Segment_Instruments.FUTCOM;
                                        l_objInfo.m_btCodeSymbol = ASCIIEncoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                        l_objInfo.m_nContractType = l_nContract_Type;
                                        l_objInfo.m_nSessionIndicator = l_nSessionIndicator;
                                        l_objInfo.m_btInstrument = ASCIIEncoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                                        // A failure is logged and returns -1 before any filtering.
                                        if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(l_objInfo, ref l_nScripList))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                              , "GetNYMEXFAOScripInfo() Failed .", 1);
                                            return -1;
                                        }
                                        // The same filter-and-pick as COMEX, using the NYMEX
                                        // segment id and each record's first delivery date.
                                        if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
                                        {
                                            //---------------------check the expiry days----
                                            int l_nTempCount = l_nScripList.GetNoOfNodes();

                                            // The last node's pick wins, and any node with too few
                                            // survivors ends the method with 0.
                                            for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                            {
                                                SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
                                                if (l_nListIterator == 0)
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)l_nScripList.GetFirstNode();
                                                }
                                                else
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)l_nScripList.GetNextNode();
                                                }
                                                ArrayList l_objArrayListToRemove = new ArrayList();
                                                for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                {
                                                    short l_btVisibility = 1;
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NYMEX, m_nTimeStamp
                                                        , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                        , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref l_btVisibility))
                                                    {
                                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                           , "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
                                                    }
                                                    // Any visibility other than 1 removes the entry
                                                    // after the scan.
                                                    if (l_btVisibility != 1)
                                                    {
                                                        l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                    }
                                                }
                                                foreach (int l_nValue in l_objArrayListToRemove)
                                                {
                                                    l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                }
                                                if (l_objContractTypeFilterSortedList.Count > 0)
                                                {
                                                    // The record with the smallest surviving key becomes
                                                    // the NYMEX choice.
                                                    l_objLorvaDexNYMEXScripInfo = l_objContractTypeFilterSortedList.Values[0];
                                                    l_nFtCode = l_objContractTypeFilterSortedList.Keys[0];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                        {
                                            //---------------------check the expiry days----
                                            int l_nTempCount = l_nScripList.GetNoOfNodes();

                                            // The NEXT walk for NYMEX, needing two survivors per
                                            // node.
                                            for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                            {
                                                SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
                                                if (l_nListIterator == 0)
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)l_nScripList.GetFirstNode();
                                                }
                                                else
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)l_nScripList.GetNextNode();
                                                }
                                                ArrayList l_objArrayListToRemove = new ArrayList();
                                                for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                {
                                                    short l_btVisibility = 1;
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NYMEX, m_nTimeStamp
                                                        , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                        , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref l_btVisibility))
                                                    {
                                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                           , "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
                                                    }
                                                    if (l_btVisibility != 1)
                                                    {
                                                        l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                    }
                                                }
                                                foreach (int l_nValue in l_objArrayListToRemove)
                                                {
                                                    l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                }
                                                // Takes the second surviving key. Three survivors 7,
                                                // 8 and 9 give 8.
                                                if (l_objContractTypeFilterSortedList.Count > 1)
                                                {
                                                    l_objLorvaDexNYMEXScripInfo = l_objContractTypeFilterSortedList.Values[1];
                                                    l_nFtCode = l_objContractTypeFilterSortedList.Keys[1];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                        {
                                            //---------------------check the expiry days----
                                            int l_nTempCount = l_nScripList.GetNoOfNodes();

                                            // The FAR walk for NYMEX, needing three survivors per
                                            // node.
                                            for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                            {
                                                SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
                                                if (l_nListIterator == 0)
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)l_nScripList.GetFirstNode();
                                                }
                                                else
                                                {
                                                    l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)l_nScripList.GetNextNode();
                                                }
                                                ArrayList l_objArrayListToRemove = new ArrayList();
                                                for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                                {
                                                    short l_btVisibility = 1;
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NYMEX, m_nTimeStamp
                                                        , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]
                                                        , l_objContractTypeFilterSortedList.Values[l_nInternalCounter].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref l_btVisibility))
                                                    {
                                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                           , "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
                                                    }
                                                    if (l_btVisibility != 1)
                                                    {
                                                        l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                    }
                                                }
                                                foreach (int l_nValue in l_objArrayListToRemove)
                                                {
                                                    l_objContractTypeFilterSortedList.Remove(l_nValue);
                                                }
                                                // Takes the third surviving key. Survivors 7, 8 and
                                                // 9 give 9, while two survivors end the method with
                                                // 0.
                                                if (l_objContractTypeFilterSortedList.Count > 2)
                                                {
                                                    l_objLorvaDexNYMEXScripInfo = l_objContractTypeFilterSortedList.Values[2];
                                                    l_nFtCode = l_objContractTypeFilterSortedList.Keys[2];
                                                }
                                                else
                                                {
                                                    return 0;
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                    // A zero FT code is logged and returns -1.
                                    if ((l_objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode != 0))
                                    {
                                        l_btNextstrikePrice = l_objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode;
                                        l_btExchangeSymbol = l_objLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol;

                                    }
                                    else
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                           , "Error FTCode do not Exists.", 1);
                                        return -1;
                                    }
                                    // The NYMEX key is built from the same four parts as the COMEX
                                    // key.
                                    if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nSym, l_btNextstrikePrice, l_btExchangeSymbol, ref l_strKeyToSearch))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                         , "CNYMEXFAOTouchlineDetail.CreateKey() Failed", 1);
                                        return -1;
                                    }
                                    #endregion
                                    // Reached only after a successful NYMEX key build, followed by
                                    // a return of 0.
                                    QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch

                                }
                                break;
                        }
                        break;
                    }
                #endregion
                #region "NSE"
                // NSE uses the NSEFAO segment id for both F&O and EQUITY keys.
                case "NSE":
                    {
                        l_nSegmentId = (int)Segment_Ids.NSEFAO;
                        switch (f_strInstrumentType)
                        {
                            // F&O runs without checking f_nMsgType or the combo boxes, except that
                            // the NEAR/NEXT/FAR request reads the symbol and instrument combo
                            // boxes.
                            case "F&O":
                                #region "For FAO"
                                // Passed to GetNSEFAOScripforQuickWatch without ref, so that
                                // lookup must fill this same object for its FT code to be non-zero
                                // afterwards.
                                TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objLorvaDexNSEFAOScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
                                Int32 l_nOptExpNSE = 0;
                                DateTime l_objNSEReferenceDateTime = new DateTime(1980, 1, 1);
                                // Filled on the keyword path by GetNSEFAOScrip. It stays empty if
                                // that call fails.
                                TickerPlant_Common.CLINKLIST l_nScripList = new TickerPlant_Common.CLINKLIST();
                                l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.NSE_FUTCOM;
                                // The request record for the contract-type lookup, filled only on
                                // the NEAR/NEXT/FAR path.
                                TickerPlant_Common.CTickerPlantPortFolioInfo l_objFAOSubInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                                if (f_strExpiryDate != "NEAR" && f_strExpiryDate != "NEXT" && f_strExpiryDate != "FAR")
                                {
                                    if (f_strExpiryDate != null && f_strExpiryDate != "")
                                    {
                                        DateTime l_objExpiryDate = Convert.ToDateTime(f_strExpiryDate);
                                        TimeSpan l_objTimeSpan = l_objExpiryDate.Subtract(l_objNSEReferenceDateTime);
                                        // For example, 3 January 1980 gives 172,800 seconds. The
                                        // value goes only to the direct lookup, because the NSE
                                        // key reads the record's own expiry date field.
                                        l_nOptExpNSE = (int)l_objTimeSpan.TotalSeconds;
                                    }
                                    //get NSE FAO Scrip Token From Memory for Quick Watch
                                    if (-1 == m_objNSEDataInfo.GetNSEFAOScripforQuickWatch(f_strSymbol, f_strInstrument, f_strOptionType, f_strStrikePrice, l_nOptExpNSE, l_objLorvaDexNSEFAOScripInfo))
                                    {
                                        // A failed direct lookup returns -1 without a log entry.
                                        return -1;
                                    }
                                }
                                else
                                {
                                    #region "Expiry"
                                    if (f_strExpiryDate == "NEAR")
                                    {
                                        l_nContract_Type = 1;
                                    }
                                    else if (f_strExpiryDate == "NEXT")
                                    {
                                        l_nContract_Type = 2;
                                    }
                                    else if (f_strExpiryDate == "FAR")
                                    {
                                        l_nContract_Type = 3;
                                    }

                                    // Uses NFO_Segment from Exchange_Segments with FUTCOM, plus
                                    // the contract type and the symbol and instrument bytes from
                                    // the combo boxes.
                                    l_objFAOSubInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)Exchange_Segments.NFO_Segment;
                                    l_objFAOSubInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)Segment_Instruments.FUTCOM;
                                    l_objFAOSubInfo.m_btCodeSymbol = ASCIIEncoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                                    l_objFAOSubInfo.m_nContractType = l_nContract_Type;
                                    l_objFAOSubInfo.m_btInstrument = ASCIIEncoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

                                    // The static CNSEScrip.m_nFlag is set to 1 only around
                                    // GetNSEFAOScrip and set back to 0 right after, whatever that
                                    // call returns.
                                    TickerPlant_NSE.CNSEScrip.m_nFlag = 1;
                                    // A failure here is logged but not returned. The list may then
                                    // have no nodes, the filter loop does nothing, and the FT code
                                    // check below decides the result.
                                    if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(l_objFAOSubInfo, ref l_nScripList))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                            , "NSE DERIVATIVE GetNSEFAOScrip() Failed .", 1);
                                    }
                                    TickerPlant_NSE.CNSEScrip.m_nFlag = 0;

                                    if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
                                    {
                                        //---------------------check the expiry days----
                                        int l_nTempCount = l_nScripList.GetNoOfNodes();

                                        // As on the other exchanges, the last node's pick wins,
                                        // and any node with too few survivors ends the method with
                                        // 0.
                                        for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                        {
                                            SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                                            if (l_nListIterator == 0)
                                            {
                                                // The cast expects a SortedList of int to NSE F&O
                                                // scrip records.
                                                l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_nScripList.GetFirstNode();
                                            }
                                            else
                                            {
                                                l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_nScripList.GetNextNode();
                                            }
                                            ArrayList l_objArrayListToRemove = new ArrayList();
                                            for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                            {
                                                short l_btVisibility = 1;
                                                // The NSE overload of CheckForExpiry takes only the
                                                // segment, timestamp and key, with no delivery date.
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NSEFAO, m_nTimeStamp
                                                    , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter], ref l_btVisibility))
                                                {
                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                       , "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
                                                }
                                                if (l_btVisibility != 1)
                                                {
                                                    l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                }
                                            }
                                            foreach (int l_nValue in l_objArrayListToRemove)
                                            {
                                                l_objContractTypeFilterSortedList.Remove(l_nValue);
                                            }
                                            // Index 0 is the smallest surviving key. For keys 40,
                                            // 50 and 60 with 40 expired, NEAR takes 50.
                                            if (l_objContractTypeFilterSortedList.Count > 0)
                                            {
                                                l_objLorvaDexNSEFAOScripInfo = l_objContractTypeFilterSortedList.Values[0];
                                                l_nOptExpNSE = l_objContractTypeFilterSortedList.Keys[0];
                                            }
                                            else
                                            {
                                                // A node with no survivors ends the method with 0.
                                                return 0;
                                            }
                                        }


                                    }
                                    else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
                                    {
                                        //---------------------check the expiry days----
                                        int l_nTempCount = l_nScripList.GetNoOfNodes();

                                        // The NEXT walk for NSE, needing two survivors per node.
                                        for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                        {
                                            SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                                            if (l_nListIterator == 0)
                                            {
                                                l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_nScripList.GetFirstNode();
                                            }
                                            else
                                            {
                                                l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_nScripList.GetNextNode();
                                            }
                                            ArrayList l_objArrayListToRemove = new ArrayList();
                                            for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                            {
                                                short l_btVisibility = 1;
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NSEFAO, m_nTimeStamp
                                                    , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter], ref l_btVisibility))
                                                {
                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                       , "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
                                                }
                                                if (l_btVisibility != 1)
                                                {
                                                    l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                }
                                            }
                                            foreach (int l_nValue in l_objArrayListToRemove)
                                            {
                                                l_objContractTypeFilterSortedList.Remove(l_nValue);
                                            }
                                            // Takes the second surviving key. Keys 50 and 60
                                            // surviving give 60.
                                            if (l_objContractTypeFilterSortedList.Count > 1)
                                            {
                                                l_objLorvaDexNSEFAOScripInfo = l_objContractTypeFilterSortedList.Values[1];
                                                l_nOptExpNSE = l_objContractTypeFilterSortedList.Keys[1];
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                        }
                                    }
                                    else if (l_nContract_Type == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
                                    {
                                        //---------------------check the expiry days----
                                        int l_nTempCount = l_nScripList.GetNoOfNodes();

                                        // The FAR walk for NSE, needing three survivors per node.
                                        for (int l_nListIterator = 0; l_nListIterator < l_nTempCount; ++l_nListIterator)
                                        {
                                            SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objContractTypeFilterSortedList = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
                                            if (l_nListIterator == 0)
                                            {
                                                l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_nScripList.GetFirstNode();
                                            }
                                            else
                                            {
                                                l_objContractTypeFilterSortedList = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)l_nScripList.GetNextNode();
                                            }
                                            ArrayList l_objArrayListToRemove = new ArrayList();
                                            for (int l_nInternalCounter = 0; l_nInternalCounter < l_objContractTypeFilterSortedList.Count; l_nInternalCounter++)
                                            {
                                                short l_btVisibility = 1;
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)Segment_Ids.NSEFAO, m_nTimeStamp
                                                    , l_objContractTypeFilterSortedList.Keys[l_nInternalCounter], ref l_btVisibility))
                                                {
                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                       , "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
                                                }
                                                if (l_btVisibility != 1)
                                                {
                                                    l_objArrayListToRemove.Add(l_objContractTypeFilterSortedList.Keys[l_nInternalCounter]);
                                                }
                                            }
                                            foreach (int l_nValue in l_objArrayListToRemove)
                                            {
                                                l_objContractTypeFilterSortedList.Remove(l_nValue);
                                            }
                                            // Takes the third surviving key. Keys 50, 60 and 70
                                            // give 70, and two survivors end the method with 0.
                                            if (l_objContractTypeFilterSortedList.Count > 2)
                                            {
                                                l_objLorvaDexNSEFAOScripInfo = l_objContractTypeFilterSortedList.Values[2];
                                                l_nOptExpNSE = l_objContractTypeFilterSortedList.Keys[2];
                                            }
                                            else
                                            {
                                                return 0;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                // A zero FT code is logged and returns -1 before any key is built.
                                // Otherwise the key takes every field except the segment id from
                                // the chosen record: instrument type, FT code, instrument name,
                                // expiry date, strike and option type.
                                if (l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode == 0)
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                           , "NSE FAO FT Code is 0 .", 1);
                                    return -1;
                                }

                                else if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType
                                    , l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode
                                    , l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName
                                    , l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate
                                    , l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice
                                    , l_objLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType, ref l_strKeyToSearch))
                                {
                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                           , "CNSEFAOTouchlineDetail.CreateKey() Failed", 1);
                                    return -1;
                                }


                                // Reached only when the FT code is non-zero and CreateKey
                                // succeeded, because both failures return first.
                                QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch
                                #endregion
                                break;
                            // NSE equity needs a non-empty symbol combo box and f_nMsgType 1.
                            // Otherwise the case ends and the method returns 0.
                            case "EQUITY":
                                #region "For Equity"
                                {
                                    l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.NSE_Equity;
                                    if (m_ComboBoxSymbol.Text != "")
                                    {
                                        if (f_nMsgType == 1)
                                        {
                                            #region "GetQuickWatch Record For NSE Equity"
                                            /* Get Record Of Quotes */
                                            TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();

                                            // Looked up by the group/series string and the symbol,
                                            // with the record filled in place as for NSE F&O. A
                                            // failure returns -1 without a log entry.
                                            if (-1 == m_objNSEDataInfo.GetNSEEQScripForQuickWatch(f_StrGroupSeries, f_strSymbol, l_objLorvaDexNSEEQScripInfo))
                                                return -1;

                                            int l_nReqdInstrumentIdentifier = 0;
                                            // The product type 'N' is fixed for NSE equity keys,
                                            // the same byte the NCDEX F&O key uses.
                                            byte l_btReqdProductType = Convert.ToByte('N');
                                            // A zero FT code is logged and returns -1.
                                            if (l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                                            {
                                                l_nReqdInstrumentIdentifier = l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode;
                                                byte[] l_btCodeSymbol = l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSymbol;

                                            }
                                            else
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                          , "NSE EQ FT CODE IS NULL", 1);
                                                return -1;
                                            }
                                            // The equity key joins segment, mode, FT code, the
                                            // record's series bytes and the product type.
                                            if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(l_nSegmentId, l_nSym
                                                 , l_nReqdInstrumentIdentifier, l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries, l_btReqdProductType, ref l_strKeyToSearch))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                                    , "CNCDEXSpotTouchlineDetail.CreateKey() Failed", 1);
                                                return -1;
                                            }

                                            #endregion
                                            // Reached only after a successful equity key build,
                                            // followed by a return of 0.
                                            QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch

                                        }
                                    }
                                }
                                break;
                            #endregion //for NSE EQ
                        }
                    }
                    break;
                #endregion
                #region "ECOIND"
                //*******************Start***********NEWS Handling************Start*************
                case "ECOIND":
                    {
                        // Economic indicators handle WORLD and INDIA. Both pass f_strInstrument
                        // and f_StrGroupSeries through as the instrument and group.
                        l_nSegmentId = (int)Segment_Ids.ECOIND;
                        switch (f_strInstrumentType)
                        {
                            case "WORLD":
                                #region Economic Indicator World
                                l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.ECOIND_WORLD;
                                // Only a message type of 1 starts the world lookup; any other
                                // value returns 0.
                                if (f_nMsgType == 1)
                                {
                                    TickerPlant_ECOIND.CTickerPlantECONDayScripInfo l_objDayWatch = new TickerPlant_ECOIND.CTickerPlantECONDayScripInfo();
                                    String l_strEconomicIndicatorInstrument = "";
                                    String l_strEconomicIndicatorGroup = "";

                                    l_strEconomicIndicatorInstrument = f_strInstrument;
                                    l_strEconomicIndicatorGroup = f_StrGroupSeries;
                                    // The instrument type string 'WORLD' is passed along with
                                    // symbol, instrument and group. A failure returns -1 without a
                                    // log entry.
                                    if (-1 == m_objECOINDDataInfo.GetECOINDWorldQuickWatch(f_strSymbol, f_strInstrumentType, l_strEconomicIndicatorInstrument, l_strEconomicIndicatorGroup,ref l_objDayWatch))
                                    {
                                        return -1;
                                    }
                                    // An event header id of 0 ends the case with 0 and builds no
                                    // key. This branch checks the header id rather than the FT
                                    // code.
                                    if (l_objDayWatch.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId == 0)
                                    {
                                        break;
                                    }
                                    int l_nReqdInstrumentIdentifier = l_objDayWatch.m_objTickerPlantECONDayScripDetail.m_nFTCode;
                                    // The world key takes segment and instrument type from the
                                    // record's header, then the FT code, event header id, country
                                    // name bytes and frequency name bytes.
                                    if (-1 == TickerPlant_ECOIND.CECOINDWorldTouchlineDetail.CreateKey(l_objDayWatch.m_objTickerPlantMsgHeader.m_nSegmentId
                                                        , l_objDayWatch.m_objTickerPlantMsgHeader.m_nInstrumentType
                                                        , l_nReqdInstrumentIdentifier, l_objDayWatch.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId
                                                        , l_objDayWatch.m_objTickerPlantECONDayScripDetail.m_btEventCountryName
                                                        , l_objDayWatch.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName, ref l_strKeyToSearch))
                                    {
                                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                          , "CECOINDWorldTouchlineInfo.CreateKey() Failed", 1);
                                        return -1;
                                    }

                                    // Reached only after a successful world key build.
                                    QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch

                                }
                                #endregion
                                break;
                            case "INDIA":
                                #region Economic Indicator India
                                l_nSym = (int)Exchange_Segment_Instrument_MarketWatch_Mode.ECOIND_INDIAN;
                                // Only a message type of 1 starts the India lookup.
                                if (f_nMsgType == 1)
                                {
                                    TickerPlant_ECOIND.CTickerPlantECONDayIndianScripInfo l_objDayWatch = new TickerPlant_ECOIND.CTickerPlantECONDayIndianScripInfo();
                                    String l_strEconomicIndicatorInstrument = "";
                                    String l_strEconomicIndicatorGroup = "";

                                    l_strEconomicIndicatorInstrument = f_strInstrument;
                                    l_strEconomicIndicatorGroup = f_StrGroupSeries;
                                    // The India lookup takes the same four strings as the world
                                    // lookup. A failure returns -1 without a log entry.
                                    if (-1 == m_objECOINDDataInfo.GetECOINDIndiaQuickWatch(f_strSymbol, f_strInstrumentType, l_strEconomicIndicatorInstrument, l_strEconomicIndicatorGroup, ref l_objDayWatch))
                                    {
                                        return -1;
                                    }
                                    // India keys need a non-zero FT code. A zero ends the case
                                    // quietly with 0.
                                    if (l_objDayWatch.m_objTickerPlantECONDayIndianScripDetail.m_nFTCode != 0)
                                    {
                                        int l_nReqdInstrumentIdentifier = l_objDayWatch.m_objTickerPlantECONDayIndianScripDetail.m_nFTCode;
                                        // The India key is shorter: the header's segment and
                                        // instrument type, the FT code and the record's symbol
                                        // bytes.
                                        if (-1 == TickerPlant_ECOIND.CECOINDIndianTouchlineDetail.CreateKey(l_objDayWatch.m_objTickerPlantMsgHeader.m_nSegmentId
                                                            , l_objDayWatch.m_objTickerPlantMsgHeader.m_nInstrumentType
                                                            , l_nReqdInstrumentIdentifier, l_objDayWatch.m_objTickerPlantECONDayIndianScripDetail.m_btSymbol, ref l_strKeyToSearch))
                                        {
                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessNewsHeadlineFilterFromQuickWatch()"
                                                              , "CECOINDIndianTouchlineDetail.CreateKey() Failed", 1);
                                            return -1;
                                        }

                                        QuickWatchKeyFound(l_strKeyToSearch, 1);//--fetch news Headline in Quick watch

                                    }
                                }
                                #endregion
                                break;
                        }
                    }
                    break;
                    #endregion
                    //*******************End***********NEWS Handling************End*************
            }
            // Every path that did not return early reaches here, whether or not a key was handed
            // on. A 0 alone therefore does not tell the caller whether QuickWatchKeyFound ran.
            return 0;
        }

    }
}
